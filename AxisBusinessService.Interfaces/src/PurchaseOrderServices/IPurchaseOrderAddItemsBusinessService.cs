using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.PurchaseOrderModel;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Adds lines to purchase orders.
    /// </summary>
    public interface IPurchaseOrderAddItemsBusinessService : IBusinessService
    {
        /// <summary>
        /// Adds the request's products to its purchase order and updates their quantity on order.
        /// </summary>
        PurchaseOrder AddItemsToPurchaseOrder(AddItemsToPurchaseOrderRequest request);

        /// <summary>
        /// Adds one line to its purchase order and returns the line's id.
        /// </summary>
        long AddPurchaseOrderDetailToPurchaseOrder(CreatePurchaseOrderDetailInfo purchaseOrderDetailInfo);
    }
}
