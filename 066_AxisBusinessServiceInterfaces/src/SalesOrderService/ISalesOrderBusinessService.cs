using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Interfaces.SalesOrderService
{
    /// <summary>
    /// Business service over sales orders.
    /// </summary>
    public interface ISalesOrderBusinessService
    {
        SalesOrderModel GetSalesOrder(long salesOrderId);
    }
}
