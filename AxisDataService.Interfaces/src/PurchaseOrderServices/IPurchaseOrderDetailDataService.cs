/*
 * Declares reads of purchase order details for one order, the order's invoice amount as a decimal,
 * and the product id or detail-with-order behind a detail id.
 */
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Data service contract of PurchaseOrderDetailDataService: details by PO, invoice amount.
    /// </summary>
    public interface IPurchaseOrderDetailDataService : IDataService, IDataServiceInitialize
    {
        List<PurchaseOrderDetail> GetPurchaseOrderDetailsByPurchaseOrderId(long purchaseOrderId);

        decimal GetInvoiceAmountFromPurchaseOrderDetails(long purchaseOrderId);

        long GetProductIDFromPODetail(long purchaseOrderDetailID);

        /// <summary>
        /// Returns the detail found by its id, together with its purchase order.
        /// </summary>
        PurchaseOrderDetail GetDetailAndPurchasedOrderById(long purchaseOrderDetailId);
    }
}
