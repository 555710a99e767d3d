namespace AxisBusinessService.Interfaces.InventoryManagement
{
    /// <summary>
    /// The products of the stock-take groups.
    /// </summary>
    public interface IInventoryGroupProductService
    {
    }
}
