/*
 * Gives two ways to put lines on a sales order: a batch request that yields the data-layer
 * SalesOrder entity, and a single detail that yields a long.
 */
using AxisBusinessService.Model.SalesOrderModel;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.SalesOrderService
{
    /// <summary>
    /// Adds lines to sales orders.
    /// </summary>
    public interface ISalesOrderAddItemsBusinessService
    {
        /// <summary>
        /// Returns the data-layer SalesOrder entity, not a SalesOrderModel.
        /// </summary>
        SalesOrder AddItemsToSalesOrder(AddItemsToSalesOrderRequest request);

        long AddSalesOrderDetailToSalesOrder(CreateSalesOrderDetailInfo salesOrderDetailInfo);
    }
}
