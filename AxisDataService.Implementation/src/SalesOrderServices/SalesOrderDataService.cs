using System;
using VALSAVEX.Common.Infrastructure.Resources;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.SalesOrderServices;
using AxisBusinessService.Model.SalesOrderModel;
using TALLARIO.DataLayer;
using AxisBusinessService.Model;
using Axis.Shared.Common.Helpers;

namespace AxisDataService.Implementation.SalesOrderServices
{
    [Export(typeof(ISalesOrderDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SalesOrderDataService : DataServiceBase, ISalesOrderDataService
    {
        #region Public Methods

        /// <summary>
        /// get  sales order by sales order number.
        /// </summary>
        /// <param name="salesOrderNumber"></param>
        /// <returns></returns>
        public SalesOrder GetSalesOrderBySONumber(string salesOrderNumber)
        {
            // Returns the first active order in this store whose number matches without regard to
            // case, or null when none does.
            return GetSalesOrders(new SalesOrderRequest { SalesOrderNumber = salesOrderNumber }).FirstOrDefault();
        }

        /// <summary>
        /// Gets a sales order using a DataSyncKey.
        /// </summary>
        /// <param name="salesOrderKey"></param>
        /// <returns></returns>
        public SalesOrder GetSalesOrderByDataSyncKey(Guid salesOrderKey)
        {
            // Unlike the other lookups, this one has no company, store or active filter.
            return DataAccessService.All<SalesOrder>().FirstOrDefault(s => s.DataSyncKey == salesOrderKey);
        }

        /// <summary>
        /// Gets sales orders matching the passed-in request.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public IQueryable<SalesOrder> GetSalesOrders(SalesOrderRequest request)
        {
            // Every query is limited to the current company and store and to active orders, so
            // soft-deleted orders never come back.
            var salesOrders = DataAccessService.All<SalesOrder>().Where(so => so.CompanyID == CompanyId && so.StoreID == StoreId && so.Active);

            //Only include those with the specified statuses.
            if (request.OrderStatuses.Length > 0)
            {
                var statuses = request.OrderStatuses.ToList();
                salesOrders = salesOrders.Where(so => statuses.Contains(so.OrderStatus));
            }

            //Only include those with the specified order types.
            if (request.OrderTypes.Length > 0)
            {
                var types = request.OrderTypes.ToList();
                salesOrders = salesOrders.Where(so => types.Contains(so.OrderType));
            }

            if (!string.IsNullOrEmpty(request.SalesOrderNumber))
            {
                // The comparison ignores case, so "so-100" and "SO-100" match the same order.
                salesOrders = salesOrders.Where(so => so.SalesOrderNumber.ToUpper() == request.SalesOrderNumber.ToUpper());
            }

            if (request.StartDate.HasValue)
            {
                //Filter by SalesOrderDate that are the specified day or later.
                var startDate = (request.StartDate ?? DateTime.Now).Date;
                salesOrders = salesOrders.Where(so => so.SalesOrderDate >= startDate);
            }

            if (request.EndDate.HasValue)
            {
                //Filter by SalesOrderDate that are prior to the end day.
                var endDate = (request.EndDate ?? DateTime.Now).AddDays(1).Date;
                salesOrders = salesOrders.Where(so => so.SalesOrderDate < endDate);
            }

            // Filter by bill to customer id
            if(request.BillToCustomerID != null)
            {
                salesOrders = salesOrders.Where(so => so.BillToCustomerID == request.BillToCustomerID);
            }

            return salesOrders;
        }

        /// <summary>
        /// validate duplicate sales order number while updating or creating a new sales order.
        /// </summary>
        /// <param name="salesOrderNumber"></param>
        /// <param name="currentSalesOrderId"></param>
        /// <returns></returns>
        public bool IsSONumberDuplicate(string salesOrderNumber, long currentSalesOrderId)
        {
            // The order being edited is excluded by its id, so saving an order under its own
            // number is not a duplicate; pass 0 for a new order.
            return DataAccessService.NoTracking<SalesOrder>().Any(x => x.CompanyID == CompanyId && x.StoreID == StoreId && x.Active && x.SalesOrderNumber.ToUpper() == salesOrderNumber.ToUpper() && x.SalesOrderID != currentSalesOrderId);
        }

        /// <summary>
        /// Returns a productID from a SalesOrderDetail
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        /// <returns></returns>
        public long? GetProductID(long salesOrderDetailId)
        {
            // Returns null when the detail does not exist or has no product.
            return DataAccessService.All<SalesOrderDetail>().Where(sod => sod.SalesOrderDetailID == salesOrderDetailId).Select(sod => sod.ProductID).FirstOrDefault();
        }

        /// <summary>
        /// Delete a sales order using the passed-in sales order id.
        /// </summary>
        /// <param name="salesOrderId"></param>
        public void DeleteSalesOrder(long salesOrderId)
        {
            // GetById may return null for an unknown id, and this method does not check for it
            // before reading SalesOrderDetails.
            var salesOrder = DataAccessService.GetById<SalesOrder>(salesOrderId);
            // ToList takes a copy first, so the loop walks a fixed snapshot of the details while
            // each one is being changed.
            salesOrder.SalesOrderDetails.ToList().ForEach(DeleteSalesOrderDetail);
            HelperFunctions.SetCommonFields(salesOrder);
            salesOrder.Active = false;

            // One save commits the order, its details and their serials together, since the
            // private delete helpers never save.
            DataAccessService.SaveChanges();
        }

        /// <summary>
        /// Deletes a sales order detail and all of it's serials.
        /// Note: This function does not save changes!
        /// </summary>
        /// <param name="salesOrderDetail"></param>
        private void DeleteSalesOrderDetail(SalesOrderDetail salesOrderDetail)
        {
            // Serials are soft-deleted before their detail so each serial's SerialTrack is
            // released from its customer in the same unit of work.
            salesOrderDetail.SalesOrderDetailSerials.Foreach(DeleteSalesOrderDetailSerial);

            // Only serialized and firearm lines derive QtyShipped from serial counts, so only
            // those are reset to zero when the line is deleted.
            if(salesOrderDetail.Product != null && (salesOrderDetail.Product.IsSerialNonFireArm || salesOrderDetail.Product.IsFirearm))
            {
                salesOrderDetail.QtyShipped = 0;
            }
            
            HelperFunctions.SetCommonFields(salesOrderDetail);
            salesOrderDetail.Active = false;
        }

        /// <summary>
        /// Deletes a sales order detail serial.
        /// Note: This function does not save changes!
        /// </summary>
        /// <param name="salesOrderDetailSerial"></param>
        private void DeleteSalesOrderDetailSerial(SalesOrderDetailSerial salesOrderDetailSerial)
        {
            HelperFunctions.SetCommonFields(salesOrderDetailSerial);
            salesOrderDetailSerial.Active = false;

            // A firearm serial has no SerialTrack, so there is no customer link to clear.
            if (salesOrderDetailSerial.SerialTrack == null) return;

            // Clearing CustomerID frees the serialized item so it no longer shows as belonging to
            // the order's customer.
            salesOrderDetailSerial.SerialTrack.CustomerID = null;
            HelperFunctions.SetCommonFields(salesOrderDetailSerial.SerialTrack);
        }

        /// <summary>
        /// Delete a sales order detail using the passed-in salesOrderDetailId.
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        public void DeleteSingleSalesOrderDetail(long salesOrderDetailId)
        {
            var salesOrderDetail = DataAccessService.GetById<SalesOrderDetail>(salesOrderDetailId);
            if (salesOrderDetail == null) return;
            DeleteSalesOrderDetail(salesOrderDetail);

            DataAccessService.SaveChanges();
        }

        /// <summary>
        /// Delete a sales order detail using the passed-in salesOrderDetailId.
        /// Note: This function does not save changes!
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        public void DeleteSingleSalesOrderDetailForDatasync(long salesOrderDetailId)
        {
            // Changes are left pending so the caller can commit them with the rest of a data sync
            // batch.
            var salesOrderDetail = DataAccessService.GetById<SalesOrderDetail>(salesOrderDetailId);
            if (salesOrderDetail == null) return;
            DeleteSalesOrderDetail(salesOrderDetail);
        }

        /// <summary>
        /// Delete a saels order detail serial using the passed-in salesOrderDetailSerialId.
        /// </summary>
        /// <param name="salesOrderDetailSerialId"></param>
        public void DeleteSingleSalesOrderDetailSerial(long salesOrderDetailSerialId)
        {
            var salesOrderDetailSerial = DataAccessService.GetById<SalesOrderDetailSerial>(salesOrderDetailSerialId);
            if (salesOrderDetailSerial == null) return;

            DeleteSalesOrderDetailSerial(salesOrderDetailSerial);
            // The serial must be saved before recounting, because the count below reads the Active
            // flags of the loaded collection; the second save then persists the new QtyShipped.
            DataAccessService.SaveChanges();

            //Recalculate the qty shipped.
            salesOrderDetailSerial.SalesOrderDetail.QtyShipped = salesOrderDetailSerial.SalesOrderDetail.SalesOrderDetailSerials.Count(sods => sods.Active);
            HelperFunctions.SetCommonFields(salesOrderDetailSerial.SalesOrderDetail);

            DataAccessService.SaveChanges();
        }

        /// <summary>
        /// the list of sales order TAX types for current sales order id.
        /// </summary>
        /// <param name="salesOrderId"></param>
        public IQueryable<SalesOrderTaxType> GetSalesOrderTaxTypes(long salesOrderId)
        {
            return DataAccessService.All<SalesOrderTaxType>().Where(sott => sott.SalesOrderID == salesOrderId);
        }

        /// <summary>
        /// Get all tax types.
        /// </summary>
        /// <returns></returns>
        public IQueryable<TaxType> GetAllTaxTypes()
        {
            // System tax types are left out, so only user-selectable types for this store are
            // returned.
            return DataAccessService.All<TaxType>().Where(tt => tt.CompanyID == CompanyId && tt.StoreID == StoreId && tt.Active && !tt.IsSystem);
        }

        /// <summary>
        /// Returns a list of sales order details for the passed-in sales order id.
        /// </summary>
        /// <param name="salesOrderId"></param>
        /// <returns></returns>
        public IQueryable<SalesOrderDetail> GetSalesOrderDetails(long salesOrderId)
        {
            return DataAccessService.All<SalesOrderDetail>().Where(sod => sod.SalesOrderID == salesOrderId && sod.CompanyID == CompanyId && sod.StoreID == StoreId && sod.Active)
                .Include(sod => sod.SalesOrder).Include(sod => sod.SalesOrderDetailTaxes);
        }


        /// <summary>
        /// Return a list of sales order details for the passed-in salesOrderId along with it's child items such as serials and taxes.
        /// </summary>
        /// <param name="salesOrderId"></param>
        /// <returns></returns>
        public IQueryable<SalesOrderDetail> GetSalesOrderDetailsExtended(long salesOrderId)
        {
            return DataAccessService.All<SalesOrderDetail>().Where(sod => sod.SalesOrderID == salesOrderId && sod.CompanyID == CompanyId && sod.StoreID == StoreId && sod.Active)
                .Include(sod => sod.SalesOrder).Include(sod => sod.SalesOrderDetailTaxes).Include(sod => sod.SalesOrderDetailSerials).Include(sod => sod.ProductKitDetails).Include(sod => sod.ProductKitDetails.Select(x => x.DiscountDetail)).Include(sod => sod.DiscountDetail).Include(sod => sod.ProductKitDetails.Select(x => x.ProductKitDetailTaxes));
        }

        /// <summary>
        /// Returns firearms associated with an order detail.
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        /// <returns></returns>
        public IQueryable<SalesOrderDetailSerial> GetSalesOrderDetailFirearms(long salesOrderDetailId)
        {
            // A serial with an InventoryNumber is a firearm; one with a SerialTrackID is a
            // serialized non-firearm.
            return DataAccessService.All<SalesOrderDetailSerial>().Where(sod => sod.SalesOrderDetailID == salesOrderDetailId && sod.InventoryNumber != null && sod.CompanyID == CompanyId && sod.StoreID == StoreId && sod.Active)
                .Include(fi => fi.FirearmInventory);
        }

        /// <summary>
        /// Returns serialized non firearms associated with an order detail.
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        /// <returns></returns>
        public IQueryable<SalesOrderDetailSerial> GetSalesOrderDetailSerializedNonFirearms(long salesOrderDetailId)
        {
            return DataAccessService.All<SalesOrderDetailSerial>().Where(sod => sod.SalesOrderDetailID == salesOrderDetailId && sod.SerialTrackID != null && sod.CompanyID == CompanyId && sod.StoreID == StoreId && sod.Active)
                .Include(st => st.SerialTrack);
        }

        /// <summary>
        /// Saves a transaction for the passed-in sales order.
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="salesOrder"></param>
        public void SaveSalesOrderTransaction(Transaction transaction, SalesOrder salesOrder)
        {
            var existingSalesOrder = DataAccessService.All<SalesOrder>().FirstOrDefault(s => s.SalesOrderID == salesOrder.SalesOrderID);

            // If the order is not found the transaction is neither added nor saved.
            if (existingSalesOrder == null) return;

            existingSalesOrder.Transaction = transaction;
            DataAccessService.Add(transaction);

            DataAccessService.SaveChanges();
        }

        /// <summary>
        /// Returns ProductKitDetails for a SalesOrderDetailId
        /// </summary>
        /// <param name="salesOrderDetailID"></param>
        /// <returns></returns>
        public IQueryable<ProductKitDetail> GetSalesOrderDetailProductKitDetails(long salesOrderDetailID)
        {
            return DataAccessService.All<ProductKitDetail>().Where(pkd => pkd.SalesOrderDetailID == salesOrderDetailID);
        }

        /// <summary>
        /// Deletes all the sales order tax types for the passed-in sales order id.
        /// </summary>
        /// <param name="salesOrderId"></param>
        public void DeleteAllSalesOrderTaxTypes(long salesOrderId)
        {
            // This is a hard delete of every tax type row for the order, unlike the soft deletes
            // used for orders and lines.
            DataAccessService.Delete<SalesOrderTaxType>(sott => sott.SalesOrderID == salesOrderId);
            
            DataAccessService.SaveChanges();
            // The data access service stays open after saving, so later calls on this instance
            // can still use it.
        }

        /// <summary>
        /// Creates a new sales order tax type (for the passed-in sales order id with the taxTypeId).
        /// </summary>
        /// <param name="salesOrderId"></param>
        /// <param name="taxTypeId"></param>
        public void AddOrUpdateSalesOrderTaxType(long salesOrderId, int taxTypeId)
        {
            // A new row is always added, even if this tax type is already on the order; callers
            // clear the set first with DeleteAllSalesOrderTaxTypes.
            var salesOrderTaxType = new SalesOrderTaxType { SalesOrderID = salesOrderId, TaxTypeID = taxTypeId };
            DataAccessService.Add(salesOrderTaxType);
            HelperFunctions.SetCommonFields(salesOrderTaxType);

            DataAccessService.SaveChanges();
        }
       
        /// <summary>
        /// Creates a new SalesOrderDetailSerial with a firearm.
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        /// <param name="inventoryNumber"></param>
        public void AddOrUpdateSalesOrderFirearm(long salesOrderDetailId, int inventoryNumber)
        {
            //Validate
            var firearm = DataAccessService.All<InboundFirearm>().FirstOrDefault(fi => fi.InventoryNumber == inventoryNumber && fi.CompanyID == CompanyId && fi.StoreID == StoreId && fi.Active);
            // An inventory number not found among active inbound firearms in this store is ignored
            // without error.
            if (firearm == null) return;

            //Creates the SalesOrderDetailSerial for the firearm.
            var salesOrderDetailSerial = new SalesOrderDetailSerial
                                             {
                                                 Active = true,
                                                 SalesOrderDetailID = salesOrderDetailId,
                                                 InventoryNumber = inventoryNumber,
                                                 COGSAmount = firearm.Cost,
                                             };

            DataAccessService.Add(salesOrderDetailSerial);
            HelperFunctions.SetCommonFields(salesOrderDetailSerial);
            DataAccessService.SaveChanges();

            //Update the qty shipped.
            var salesOrderDetail = DataAccessService.All<SalesOrderDetail>().FirstOrDefault(sod => sod.SalesOrderDetailID == salesOrderDetailId && sod.Active);
            if (salesOrderDetail != null)
            {
                // The count runs against the store, so it only sees serials already saved; the
                // serial added above is saved before this runs.
                salesOrderDetail.QtyShipped = CalculateQtyShippedForSalesOrderDetailSerial(salesOrderDetailId);
                HelperFunctions.SetCommonFields(salesOrderDetail);
            }

            DataAccessService.SaveChanges();
        }
        
        /// <summary>
        /// Add or update a salesOrderDetailSerial with a nonfirearm serialized product, and update the serialtrack's customer id.
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        /// <param name="serialTrackId"></param>
        /// <param name="customerId"></param>
        public void AddOrUpdateSalesOrderDetailSerialNonFirearm(long salesOrderDetailId, long serialTrackId, int? customerId)
        {
            //Validate
            var serialTrack = DataAccessService.All<SerialTrack>().FirstOrDefault(st => st.SerialTrackID == serialTrackId && st.Active);
            if (serialTrack == null) return;

            //Create the salesOrderDetailSerial.
            var salesOrderDetailSerial = new SalesOrderDetailSerial
                                             {
                                                 Active = true,
                                                 SalesOrderDetailID = salesOrderDetailId,
                                                 SerialTrackID = serialTrackId,
                                                 COGSAmount = serialTrack.Product.AverageCost,
                                             };
            DataAccessService.Add(salesOrderDetailSerial);
            HelperFunctions.SetCommonFields(salesOrderDetailSerial);
            DataAccessService.SaveChanges();

            //Update the serialtrack's customer id.
            serialTrack.CustomerID = customerId;
            HelperFunctions.SetCommonFields(serialTrack);

            //Update the qty shipped.
            var salesOrderDetail = DataAccessService.All<SalesOrderDetail>().FirstOrDefault(sod => sod.SalesOrderDetailID == salesOrderDetailId && sod.Active);
            if (salesOrderDetail != null)
            {
                salesOrderDetail.QtyShipped = CalculateQtyShippedForSalesOrderDetailSerial(salesOrderDetailId);
                HelperFunctions.SetCommonFields(salesOrderDetail);
            }

            DataAccessService.SaveChanges();
        }

        /// <summary>
        /// Uses a SalesOrderDetailId to return the count of the related serials.
        /// </summary>
        /// <param name="salesOrderDetailId"></param>
        /// <returns></returns>
        public int CalculateQtyShippedForSalesOrderDetailSerial(long salesOrderDetailId)
        {
            // Counts only active serials for this store and company, so a soft-deleted serial
            // drops out of the shipped quantity.
            return DataAccessService.All<SalesOrderDetailSerial>().Count(sods => sods.SalesOrderDetailID == salesOrderDetailId && sods.CompanyID == CompanyId
                && sods.StoreID == StoreId && sods.Active);
        }
         #endregion
    }
}
