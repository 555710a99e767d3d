namespace AxisBusinessService.InventoryManagement.Interfaces
{
    /// <summary>
    /// Minimum and maximum stock levels of products and their alerts.
    /// </summary>
    public interface IInventoryLevelService
    {
    }
}
