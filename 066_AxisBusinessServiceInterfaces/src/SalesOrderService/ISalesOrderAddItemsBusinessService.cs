namespace AxisBusinessService.Interfaces.SalesOrderService
{
    /// <summary>
    /// Adds lines to sales orders.
    /// </summary>
    public interface ISalesOrderAddItemsBusinessService
    {
    }
}
