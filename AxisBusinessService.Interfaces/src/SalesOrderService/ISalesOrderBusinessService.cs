/*
 * Covers the sales order workflow: reading, creating, saving and deleting orders and their detail
 * lines, serial entries on those lines, tax types, discounts, shipped quantities and an edit lock.
 * It also exposes the product and company-store services, so callers can reach them through this
 * one dependency. LockSalesOrder and UnlockSalesOrder take the same SalesOrderLockRequest type,
 * and GetSalesOrderLockMinutes supplies a minute count for the lock.
 */
using System;
using System.Collections.Generic;
using AxisBusinessService.Interfaces.CompanyStoreServices;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Requests;
using AxisBusinessService.Model.SalesOrderModel;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.SalesOrderService
{
    /// <summary>
    /// Business service over sales orders.
    /// </summary>
    public interface ISalesOrderBusinessService
    {
        SalesOrderModel GetSalesOrder(long salesOrderId);

        IProductBusinessService ProductBusinessService { get; }

        ICompanyStoreBusinessService CompanyStoreBusinessService { get; }

        void CreateOrModifySalesOrder(CreateSalesOrderRequest request);

        /// <summary>
        /// Unlike CreateOrModifySalesOrder, which returns nothing, this returns the SalesOrderModel
        /// it creates.
        /// </summary>
        SalesOrderModel CreateSalesOrder(CreateSalesOrderRequest request);

        /// <summary>
        /// Both the customer id and the resulting Guid are nullable.
        /// </summary>
        Guid? GetCustomerDatasynckey(long? customerId);

        void SaveSalesOrderTaxTypes(List<int> taxTypes, long salesOrderId);

        void SaveSalesOrder(SalesOrderModel salesOrderModel);

        void UpdateSalesOrder(SalesOrderModel salesOrderModel);

        /// <summary>
        /// Takes the current order's id along with the number to check.
        /// </summary>
        bool IsSONumberDuplicate(string salesOrderNumber, long currentSalesOrderId);

        /// <summary>
        /// Filtering is driven by a SalesOrderRequest object rather than by separate arguments.
        /// </summary>
        List<SalesOrderModel> GetSalesOrders(SalesOrderRequest request);

        void DeleteSalesOrder(long salesOrderId);

        List<TaxType> GetAllTaxTypes();

        List<SalesOrderTaxTypeModel> GetSalesOrderTaxTypes(long salesOrderId);

        List<SalesOrderDetailModel> GetSalesOrderDetails(long salesOrderId);

        SalesOrderDetailModel GetSalesOrderDetail(long salesOrderDetailId);

        List<ProductKitDetail> GetSalesOrderDetailProductKitDetails(long salesOrderDetailId);

        List<SalesOrderDetailSerialModel> GetSalesOrderDetailFirearms(long salesOrderDetailId);

        List<SalesOrderDetailSerialModel> GetSalesOrderDetailSerializedNonFirearms(long salesOrderDetailId);

        void DeleteSingleSalesOrderDetail(long salesOrderDetailId);

        void DeleteSingleSalesOrderDetailSerial(long salesOrderDetailSerialId);

        /// <summary>
        /// Takes a save request model and returns the updated detail as a SalesOrderDetailModel.
        /// </summary>
        SalesOrderDetailModel UpdateSalesOrderDetails(SalesOrderDetailSaveRequestModel salesOrderDetailSaveRequest);

        void DeleteAllSalesOrderTaxTypes(long salesOrderId);

        void AddOrUpdateSalesOrderTaxType(long salesOrderId, int taxTypeId);

        /// <summary>
        /// Adds a product to an order by ids and returns the resulting detail model.
        /// </summary>
        SalesOrderDetailModel AddOrUpdateSalesOrderDetail(long salesOrderId, long productId);

        /// <summary>
        /// The bill-to customer id is an int here, while the order id is a long.
        /// </summary>
        void AdjustDiscounts(long salesOrderId, int billToCustomerId);

        /// <summary>
        /// Firearm serial entries are keyed by an int inventory number. The non-firearm variant
        /// below takes a serial track id and a nullable customer id instead.
        /// </summary>
        void AddOrUpdateSalesOrderDetailSerial(long salesOrderDetailId, int inventoryNumber);

        void AddOrUpdateSalesOrderDetailSerialNonFirearm(long salesOrderDetailId, long serialTrackId, int? customerId);

        /// <summary>
        /// Returns an int quantity computed for a detail line's serial entries.
        /// </summary>
        int CalculateQtyShippedForSalesOrderDetailSerial(long salesOrderDetailId);

        void FillSalesOrderDetailsShipQtyWithOrderQty(long salesOrderId);

        void UnlockSalesOrder(SalesOrderLockRequest salesOrderLockRequest);

        /// <summary>
        /// initialLock defaults to false. The result is a SalesOrderLockResult, while
        /// UnlockSalesOrder returns nothing.
        /// </summary>
        SalesOrderLockResult LockSalesOrder(SalesOrderLockRequest request, bool initialLock = false);

        int GetSalesOrderLockMinutes();
    }
}
