using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.DataModels;
using AxisReports.Model.Receiving;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.ReceivingServices
{
    /// <summary>
    /// Business service over receiving: purchase order lines with their received items.
    /// </summary>
    public interface IReceivingBusinessService : IBusinessService
    {
        /// <summary>
        /// The order's lines with their received and invoiced items.
        /// </summary>
        List<PurchaseOrderDetailModel> GetPurchaseOrderDetailsWithReceivedItems(long purchaseOrderId);

        /// <summary>
        /// The order's lines with their received and invoiced items, and optionally the quantity
        /// returned.
        /// </summary>
        List<PurchaseOrderDetailModel> GetPurchaseOrderDetailsWithReceivedAndInvoicedItems(long purchaseOrderId, bool isQtyReturnedNeeded);

        /// <summary>
        /// Stores the received item's quantity, cost and price (adding it when it is new).
        /// </summary>
        void SaveReceivedItem(ReceivedItem receivedItem);

        PurchaseOrderModel GetPurchaseOrderWithReceivedItems(long purchaseOrderId);

        List<SerialTrackModel> GetReceivedSerialTracks(long receiveItemId);

        List<StandardTermModel> GetStandardTerms();

        long GetReceivedItemId(long podId, string upc);

        ReceivingReportModel GetPurchaseOrdrerReportModel(long poId);

        StandardTermModel GetStandardTermById(int id);

        ReceivedItemModel GetReceivedItem(long receivedItemId);
    }
}
