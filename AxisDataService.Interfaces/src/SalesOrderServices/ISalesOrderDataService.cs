using System;
using System.Linq;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.SalesOrderModel;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.SalesOrderServices
{
    /// <summary>
    /// Data service contract of SalesOrderDataService: B2B sales orders: get/delete orders, details, serials, firearms, tax types, kits.
    /// </summary>
    public interface ISalesOrderDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// get  sales order by sales order number.
        /// </summary>
        /// <param name="salesOrderNumber"></param>
        /// <returns></returns>
        SalesOrder GetSalesOrderBySONumber(string salesOrderNumber);

        /// <summary>
        /// Gets a sales order using a DataSyncKey.
        /// </summary>
        /// <param name="salesOrderKey"></param>
        /// <returns></returns>
        SalesOrder GetSalesOrderByDataSyncKey(Guid salesOrderKey);

        /// <summary>
        /// Gets sales orders matching the passed-in request.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        IQueryable<SalesOrder> GetSalesOrders(SalesOrderRequest request);

        /// <summary>
        /// validate duplicate sales order number while updating or creating a new sales order.
        /// </summary>
        /// <param name="salesOrderNumber"></param>
        /// <param name="currentSalesOrderId"></param>
        /// <returns></returns>
        bool IsSONumberDuplicate(string salesOrderNumber, long currentSalesOrderId);

        /// <summary>
        /// Returns a productID from a SalesOrderDetail
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        /// <returns></returns>
        long? GetProductID(long salesOrderDetailId);

        /// <summary>
        /// Delete a sales order using the passed-in sales order id.
        /// </summary>
        /// <param name="salesOrderId"></param>
        void DeleteSalesOrder(long salesOrderId);

        /// <summary>
        /// Delete a sales order detail using the passed-in salesOrderDetailId.
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        void DeleteSingleSalesOrderDetail(long salesOrderDetailId);

        /// <summary>
        /// Delete a sales order detail using the passed-in salesOrderDetailId.
        /// Note: This function does not save changes!
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        void DeleteSingleSalesOrderDetailForDatasync(long salesOrderDetailId);

        /// <summary>
        /// Delete a saels order detail serial using the passed-in salesOrderDetailSerialId.
        /// </summary>
        /// <param name="salesOrderDetailSerialId"></param>
        void DeleteSingleSalesOrderDetailSerial(long salesOrderDetailSerialId);

        /// <summary>
        /// the list of sales order TAX types for current sales order id.
        /// </summary>
        /// <param name="salesOrderId"></param>
        IQueryable<SalesOrderTaxType> GetSalesOrderTaxTypes(long salesOrderId);

        /// <summary>
        /// Get all tax types.
        /// </summary>
        /// <returns></returns>
        IQueryable<TaxType> GetAllTaxTypes();

        /// <summary>
        /// Returns a list of sales order details for the passed-in sales order id.
        /// </summary>
        /// <param name="salesOrderId"></param>
        /// <returns></returns>
        IQueryable<SalesOrderDetail> GetSalesOrderDetails(long salesOrderId);

        /// <summary>
        /// Return a list of sales order details for the passed-in salesOrderId along with it's child items such as serials and taxes.
        /// </summary>
        /// <param name="salesOrderId"></param>
        /// <returns></returns>
        IQueryable<SalesOrderDetail> GetSalesOrderDetailsExtended(long salesOrderId);

        /// <summary>
        /// Returns firearms associated with an order detail.
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        /// <returns></returns>
        IQueryable<SalesOrderDetailSerial> GetSalesOrderDetailFirearms(long salesOrderDetailId);

        /// <summary>
        /// Returns serialized non firearms associated with an order detail.
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        /// <returns></returns>
        IQueryable<SalesOrderDetailSerial> GetSalesOrderDetailSerializedNonFirearms(long salesOrderDetailId);

        /// <summary>
        /// Saves a transaction for the passed-in sales order.
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="salesOrder"></param>
        void SaveSalesOrderTransaction(Transaction transaction, SalesOrder salesOrder);

        /// <summary>
        /// Returns ProductKitDetails for a SalesOrderDetailId
        /// </summary>
        /// <param name="salesOrderDetailID"></param>
        /// <returns></returns>
        IQueryable<ProductKitDetail> GetSalesOrderDetailProductKitDetails(long salesOrderDetailID);

        /// <summary>
        /// Deletes all the sales order tax types for the passed-in sales order id.
        /// </summary>
        /// <param name="salesOrderId"></param>
        void DeleteAllSalesOrderTaxTypes(long salesOrderId);

        /// <summary>
        /// Creates a new sales order tax type (for the passed-in sales order id with the taxTypeId).
        /// </summary>
        /// <param name="salesOrderId"></param>
        /// <param name="taxTypeId"></param>
        void AddOrUpdateSalesOrderTaxType(long salesOrderId, int taxTypeId);

        /// <summary>
        /// Creates a new SalesOrderDetailSerial with a firearm.
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        /// <param name="inventoryNumber"></param>
        void AddOrUpdateSalesOrderFirearm(long salesOrderDetailId, int inventoryNumber);

        /// <summary>
        /// Add or update a salesOrderDetailSerial with a nonfirearm serialized product, and update the serialtrack's customer id.
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        /// <param name="serialTrackId"></param>
        /// <param name="customerId"></param>
        void AddOrUpdateSalesOrderDetailSerialNonFirearm(long salesOrderDetailId, long serialTrackId, int? customerId);

        /// <summary>
        /// Uses a SalesOrderDetailId to return the count of the related serials.
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        /// <returns></returns>
        int CalculateQtyShippedForSalesOrderDetailSerial(long salesOrderDetailId);
    }
}
