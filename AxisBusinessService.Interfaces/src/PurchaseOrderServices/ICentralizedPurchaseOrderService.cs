/*
 * Declares the contract for centralized (multistore) purchase orders at three levels: the order
 * itself, its detail lines looked up by a parent order id, and each line's store distributions
 * looked up by a detail id. The members hand back either data-layer entities or model types. A
 * product business service is exposed next to the order members.
 */
using System.Collections.Generic;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.CentralizedPurchaseOrder;
using AxisBusinessService.Model.Requests;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Centralized (multistore) purchase orders with their per-store distribution.
    /// </summary>
    public interface ICentralizedPurchaseOrderService
    {
        /// <summary>
        /// Product Business Service component.
        /// </summary>
        IProductBusinessService ProductBusinessService { get; }

        /// <summary>
        /// The isHistory flag chooses which set of orders is listed, and every order in the result
        /// comes back as a model.
        /// </summary>
        List<CentralizedPurchaseOrderModel> GetCentralizedPurchaseOrders(bool isHistory);

        CentralizedPurchaseOrderModel GetCentralizedPurchaseOrder(long centralizedPurchaseOrderId);

        CentralizedPurchaseOrderModel CreateCentralizedPurchaseOrder(CentralizedPurchaseOrderModel cpo);

        void DeleteCentralizedPurchaseOrder(long centralizedPurchaseOrderId);

        void UpdateCentralizedPurchaseOrder(CentralizedPurchaseOrderModel centralizedPurchaseOrderModel);

        List<CentralizedPurchaseOrderDetailModel> GetCentralizedPurchaseOrderDetails(long parentCentralizedPurchaseOrderId);

        /// <summary>
        /// The caller passes an order id and a product id rather than a model, so no detail has to
        /// exist before the call, and the detail comes back as a model.
        /// </summary>
        CentralizedPurchaseOrderDetailModel AddOrUpdateCentralizedPurchaseOrderDetail(long centralizedPurchaseOrderId, long productId);

        CentralizedPurchaseOrderDetailModel GetCentralizedPurchaseOrderDetail(long centralizedPurchaseOrderDetailsId);

        /// <summary>
        /// This method and the one after it take the same request type: this one returns the
        /// data-layer entity and the next one returns the model.
        /// </summary>
        CentralizedPurchaseOrderDetail CreateCentralizedPurchaseOrderDetail(CreateCentralizedPurchaseOrderRequest request);

        CentralizedPurchaseOrderDetailModel CreateCentralizedPurchaseOrderDetailModel(CreateCentralizedPurchaseOrderRequest request);

        void DeleteCentralizedPurchaseOrderDetail(long centralizedPurchaseOrderId);

        void UpdateCentralizedPurchaseOrderDetail(CentralizedPurchaseOrderDetailModel centralizedPurchaseOrderDetailModel);

        /// <summary>
        /// Besides the detail id, this overload takes a UPC and a unit cost; the other overload
        /// takes only the parent detail id.
        /// </summary>
        List<CentralizedPurchaseOrderDetailDistributionModel> GetCentralizedPurchaseOrderDetailDistributions(long centralizedPurchaseOrderDetailId, string upc, decimal unitCost);

        /// <summary>
        /// A distribution is addressed by its detail id and a store id, with the quantity given
        /// directly, so the caller needs no distribution id.
        /// </summary>
        void AddUpdateCentralizedPurchaseOrderDetailDistribution(long centralizedPurchaseOrderDetailId, int storeId, int qty);

        List<CentralizedPurchaseOrderDetailDistributionModel> GetCentralizedPurchaseOrderDetailDistributions(long parentCentralizedPurchaseOrderDetailId);

        CentralizedPurchaseOrderDetailDistributionModel GetCentralizedPurchaseOrderDetailDistribution(long centralizedPurchaseOrderDetailDistributionId);

        /// <summary>
        /// The entity and model creators for distributions mirror the pair declared for detail
        /// lines.
        /// </summary>
        CentralizedPurchaseOrderDetailDistribution CreateCentralizedPurchaseOrderDetailDistribution(CreateCentralizedPurchaseOrderRequest request);

        CentralizedPurchaseOrderDetailDistributionModel CreateCentralizedPurchaseOrderDetailDistributionModel(CreateCentralizedPurchaseOrderRequest request);

        void DeleteCentralizedPurchaseOrderDetailDistribution(long centralizedPurchaseOrderDetailDistributionId);

        /// <summary>
        /// This overload shares its name with the order-level update but takes a distribution
        /// model, so C# overload resolution picks the member by argument type.
        /// </summary>
        void UpdateCentralizedPurchaseOrder(CentralizedPurchaseOrderDetailDistributionModel centralizedPurchaseOrderDetailDistributionModel);

        /// <summary>
        /// The order id is passed along with the number to check, and vendorId is nullable, so the
        /// check can be asked for without a vendor.
        /// </summary>
        bool IsOrderNumberDuplicate(string orderNumber, long centralizedPurchaseOrderId, int? vendorId);

        void SaveCentralizedPurchaseOrder(CentralizedPurchaseOrderModel centralizedPurchaseOrderModel);

        /// <summary>
        /// This method takes a centralized order request together with a product search request,
        /// and the orders come back as models.
        /// </summary>
        List<CentralizedPurchaseOrderModel> GetOpenPurchaseOrdersByVendor(CreateCentralizedPurchaseOrderRequest request, ProductSearchRequest productSearchRequest);

        /// <summary>
        /// Returns the data-layer Vendor entity for the centralized order id.
        /// </summary>
        TALLARIO.DataLayer.Vendor GetCentralizedPurchaseOrderVendor(long centralizedPurchaseOrderId);
    }
}
