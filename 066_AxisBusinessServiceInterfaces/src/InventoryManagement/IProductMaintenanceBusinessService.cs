namespace AxisBusinessService.Interfaces.InventoryManagement
{
    /// <summary>
    /// Maintenance of products in bulk.
    /// </summary>
    public interface IProductMaintenanceBusinessService
    {
    }
}
