namespace AxisBusinessService.Interfaces.InventoryManagement
{
    /// <summary>
    /// The stock-take groups and their counts.
    /// </summary>
    public interface IInventoryGroupService
    {
    }
}
