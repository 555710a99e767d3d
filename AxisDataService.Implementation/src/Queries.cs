/*
 * Holds query builders as public static Func fields, so callers invoke them like methods, passing
 * an IDataAccessService and the company and store IDs to scope by. The builders with bodies
 * compose Where filters on an IQueryable and return it without executing it. Callers can therefore
 * add filters, paging or projection before the database is queried. Date arguments are passed
 * through BeginningOfDay and EndOfDay before inclusive comparisons. The public constructor is
 * empty and every field is static, so no instance state is involved.
 */
using System;
using InvoiceStatus = AxisConstantLibrary.InvoiceStatus;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Requests;
using Axis.Shared.Common.Helpers;
using AxisCommonModel.Product;
using AxisBusinessService.Model.Product;

namespace AxisDataService.Implementation
{
    public class Queries
    {
        public Queries()
        {

        }

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>> SpecialOrderSales =
            (dataService, companyId, storeId, startDate, endDate) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>> WorkOrderSales =
            (dataService, companyId, storeId, startDate, endDate) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>> LayawayOrderSales =
            (dataService, companyId, storeId, startDate, endDate) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>> ProductPurchase =
            (dataService, companyId, storeId, startDate, endDate) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>>
            OutboundFirearmOrders = (dataService, companyId, storeId, startDate, endDate) => null;

        /// <summary>
        /// Returns active purchase orders for one company and store. A vendorId of 0 means any
        /// vendor, and any other value restricts the result to that vendor. The date arguments are
        /// nullable, and a range is applied only when both are present.
        /// </summary>
        public static Func<IDataAccessService, long, long, long, DateTime?, DateTime?, IQueryable<PurchaseOrder>>
            PurchaseOrdersByVendor = (dataService, companyId, storeId, vendorId, startDate, endDate) =>
            {
                IQueryable<PurchaseOrder> query = null;
                // The two branches differ only in the VendorID condition.
                if (vendorId == 0)
                {
                    query = dataService.NoTracking<PurchaseOrder>()
                        .Where(x => x.CompanyID == companyId && x.StoreID == storeId && x.Active);
                }
                else
                {
                    query = dataService.NoTracking<PurchaseOrder>().Where(
                        x => x.CompanyID == companyId && x.StoreID == storeId && x.Active && x.VendorID == vendorId);
                }

                // A single bound is ignored, so with only startDate set, orders of every date are
                // returned. Reassigning startDate and endDate changes the captured values that the
                // Where expression reads, so the widened bounds are the ones sent to the database.
                // For example, a start and end on the same day D, at any times, cover D from its
                // beginning to its end.
                if (startDate != null && endDate != null)
                {
                    startDate = startDate.Value.BeginningOfDay();
                    endDate = endDate.Value.EndOfDay();
                    query = query.Where(po => po.PurchaseOrderDate >= startDate && po.PurchaseOrderDate <= endDate);
                }
                return query;
            };

        /// <summary>
        /// Returns active vendor invoices for the company and store, narrowed by the request. A
        /// nonzero request.ID restricts to that vendor, and IsPendingInvoicesOnly keeps only
        /// Pending, PartiallyPaid and PartiallyReceived statuses. Unlike PurchaseOrdersByVendor,
        /// either date bound also works alone. request must not be null, because its members are
        /// read directly.
        /// </summary>
        public static Func<IDataAccessService, long, long, VendorInvoiceRequest, IQueryable<VendorInvoice>>
            VendorInvoiceQuery = (dataService, companyId, storeId, request) =>
                {
                    var query = dataService.NoTracking<VendorInvoice>().Where(x => x.CompanyID == companyId && x.StoreID == storeId && x.Active);
                    if (request.ID != 0)
                    {
                        query = query.Where(x => x.VendorID == request.ID);
                    }

                    if (request.IsPendingInvoicesOnly)
                    {
                        query = query.Where(x => x.InvoiceStatus == (int)InvoiceStatus.Pending
                                                 || x.InvoiceStatus == (int)InvoiceStatus.PartiallyPaid
                                                 || x.InvoiceStatus == (int)InvoiceStatus.PartiallyReceived);
                    }

                    // The date test uses the latest LastDateReceived among the invoice's purchase
                    // orders, found by ordering them descending and taking the first. The
                    // FirstOrDefault() != null check drops invoices with no linked purchase order
                    // whenever any bound is given. For example, an invoice whose orders were last
                    // received on days D1 and D3 is compared using D3, so a range ending at D2
                    // excludes it.
                    if (request.StartDate.HasValue && request.EndDate.HasValue)
                    {
                        var startDate = request.StartDate.Value.BeginningOfDay();
                        var endDate = request.EndDate.Value.EndOfDay();
                        query = query.Where(x => x.PurchaseOrder.FirstOrDefault() != null &&
                                                 x.PurchaseOrder
                                                     .OrderByDescending(
                                                         d =>
                                                             d.LastDateReceived)
                                                     .FirstOrDefault()
                                                     .LastDateReceived >= startDate &&
                                                 x.PurchaseOrder
                                                     .OrderByDescending(
                                                         d =>
                                                             d.LastDateReceived)
                                                     .FirstOrDefault()
                                                     .LastDateReceived <= endDate);
                    }
                    else if (request.StartDate.HasValue)
                    {
                        var startDate = request.StartDate.Value.BeginningOfDay();
                        query = query.Where(x => x.PurchaseOrder.FirstOrDefault() != null &&
                                                 x.PurchaseOrder
                                                     .OrderByDescending(
                                                         d =>
                                                             d.LastDateReceived)
                                                     .FirstOrDefault()
                                                     .LastDateReceived >= startDate);
                    }
                    else if (request.EndDate.HasValue)
                    {
                        var endDate = request.EndDate.Value.EndOfDay();
                        query = query.Where(x => x.PurchaseOrder.FirstOrDefault() != null &&
                                                 x.PurchaseOrder
                                                     .OrderByDescending(
                                                         d =>
                                                             d.LastDateReceived)
                                                     .FirstOrDefault()
                                                     .LastDateReceived <= endDate);
                    }
                    return query;
                };

        /// <summary>
        /// Lists special-order detail lines for the company and store that are active, not
        /// received, not delivered, and whose parent special order has no delivered date. Lines
        /// with any active receiving notification are removed, while a line whose notifications are
        /// all inactive still qualifies. It reads through All rather than NoTracking, unlike the
        /// other builders with bodies here.
        /// </summary>
        public static Func<IDataAccessService, long, long, IQueryable<SpecialOrderDetail>>
            LinkingSpecialOrderQuery = (dataService, companyId, storeId) => dataService.All<SpecialOrderDetail>()
                .Where(
                    sodet => sodet.Active && sodet.CompanyID == companyId && sodet.StoreID == storeId)
                .Where(sodet => sodet.SpecialOrder.SpecialOrderDeliveredDate == null
                                && sodet.Received == false
                                && sodet.Delivered == false)
                .Where(sodet => !sodet.SpecialOrderReceivingNotifications.Any(sorn => sorn.Active));

        public static Func<IDataAccessService, DateTime, DateTime, long, long, IQueryable<InventoryLevelModel>> ProductsWithLeadTimeAndInceptionToDate = (dataService, startDate, endDate, companyID, storeId) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>> ProductReturn =
            (dataService, companyId, storeId, startDate, endDate) => null;
    }
}
