using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Requests;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Data service contract of PurchaseOrderDataService: POs by number/vendor, pending/open, delete PO (+receiving rows), PO-number checks, last delivering vendor.
    /// </summary>
    public interface IPurchaseOrderDataService : IDataService, IDataServiceInitialize
    {
        PurchaseOrder GetPurchaseOrderByPONumber(string poNumber);

        /// <summary>
        /// Returns a list of Purchase Orders that are still
        /// pending completion.
        /// Pending criteria are detailed in comments below.
        /// </summary>
        /// <returns></returns>
        System.Collections.Generic.ICollection<PurchaseOrder> GetPendingPurchaseOrders();

        /// <summary>
        /// Returns a list of Purchase Order details on order
        /// but not yet fully received.
        /// </summary>
        /// <returns></returns>
        ICollection<PurchaseOrderDetail> GetOnOrderPurchaseOrderDetails(long productId);

        void DeletePO(long purchaseOrderID, bool removeReceivedItems = false);

        void RemoveListOfPurchaseOrderDetails(IList<PurchaseOrderDetail> purchaseOrderDetails);

        List<PurchaseOrderModel> GetOpenPurchaseOrdersByVendor(PurchaseOrderByVendorRequest request, ProductSearchRequest productSearchRequest);

        /// <summary>
        /// The highest PurchaseOrderID is taken as the latest order; null is returned when no
        /// active line has the UPC.
        /// </summary>
        string GetLastDeliveringVendorFromUPC(string ProductUPC);

        /// <summary>
        /// First throws when no detail has this ID.
        /// </summary>
        long GetProductID(long purchaseOrderDetailId);

        /// <summary>
        /// Excluding the current order lets an order keep its own number while being edited.
        /// </summary>
        bool IsPONumberDuplicateForVendor(string poNumber, int vendorId, long currentPurchaseOrderId);

        List<string> PoNumbersForVendor(int vendorId, long currentPurchaseOrderId);

        /// <summary>
        /// Orders whose IDs are in the list are excluded; an empty list excludes none.
        /// </summary>
        IEnumerable<string> PoNumbersForVendorWithList(int vendorId, List<long> currentPurchaseOrderIds);

        bool IsAnyPurchaseOrderPending(bool submitFailed = false);
    }
}
