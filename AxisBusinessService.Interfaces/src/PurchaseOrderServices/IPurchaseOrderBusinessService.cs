using System;
using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.PurchaseOrderModel;
using AxisBusinessService.Model.Requests;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Business service over purchase orders.
    /// </summary>
    public interface IPurchaseOrderBusinessService : IBusinessService
    {
        /// <summary>
        /// Creates a purchase order from the request and returns it.
        /// </summary>
        PurchaseOrder CreatePurchaseOrder(CreatePurchaseOrderRequest request);

        PurchaseOrderModel GetPurchaseOrder(long purchaseOrderId);

        void UpdatePurchaseOrder(PurchaseOrderModel purchaseOrderModel);

        void SavePurchaseOrder(PurchaseOrderModel purchaseOrderModel);

        /// <summary>
        /// Creates the back order of a partly received purchase order and returns its id.
        /// </summary>
        long CreateBackPurchaseOrder(long purchaseOrderId);

        /// <summary>
        /// The vendor's purchase order numbers other than those of the given orders.
        /// </summary>
        IEnumerable<string> PoNumbersForVendorWithList(int vendorId, List<long> currentPurchaseOrderIds);

        /// <summary>
        /// Records the acknowledgement of an order's shipping group; false when it was recorded
        /// before.
        /// </summary>
        bool AddAckToZenlaNexASN(string poNumber, string shipFrom, string shipVia);

        /// <summary>
        /// Records the shipping notice of an order's shipping group; the flag tells whether it is
        /// new.
        /// </summary>
        Tuple<ZenlaNexASN, bool> AddASNToZenlaNexASN(string poNumber, string shipFrom, string shipVia, string backOrder, string fenveNorOrderNumber);

        IProductBusinessService ProductBusinessService { get; }

        PurchaseOrderModel CreatePurchaseOrderModel(CreatePurchaseOrderRequest request);

        List<PurchaseOrderModel> GetOpenPurchaseOrdersByVendor(PurchaseOrderByVendorRequest request, ProductSearchRequest productSearchRequest);

        List<ReceivedItemModel> GetReceivedItemModelsForListOfPurchaseOrders(List<long> purchaseOrderIds);

        List<ReceivedItemModel> GetReceivedItemModelsForPurchaseOrder(long purchaseOrderID);

        ReceivedItemModel ConvertReceivedItemToBusnessMedel(ReceivedItem receivedItem);

        Vendor GetPurchaseOrderVendor(long purchaseOrdeId);

        bool IsPONumberDuplicateForVendor(string poNumber, int vendorId, long currentPurchaseOrderId);

        List<string> PoNumbersForVendor(int vendorId, long currentPurchaseOrderId);

        bool IsAnyPurchaseOrderPending(bool submitFailed = false);

        IList<string> GetZenlaNexAsnPONumbers();

        bool IsExistingTransfer(string orderNumber);

        void MergePurchaseOrder(UIModels.Receiving.PurchaseOrderModel masterPo, IEnumerable<UIModels.Receiving.PurchaseOrderModel> poListToMerge, string poNumber);
    }
}
