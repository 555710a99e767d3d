/*
 * Reads vendor invoices and their invoiced lines through DataAccessService and turns them into
 * views and models; it also deletes a line by id. Several line lookups share
 * GetBaseVendorInvoiceItemQuery, which builds an unexecuted filter, and GetInvoiceItems, which
 * eager-loads purchase order details with their products and purchase orders, runs the query, then
 * builds each view in memory. The invoice list is scoped by passing CompanyId and StoreId into
 * VendorInvoiceQuery. It projects and sorts in the database, then converts each row to a model
 * after materializing.
 */
using System.Data.Entity;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Requests;
using AxisCommonModel.Views;
using AxisDataService.Interfaces.InvoicingServices;
using TALLARIO.DataLayer;
using System.Linq.Expressions;
using JournalEntryPostStatus = AxisConstantLibrary.Accounting.JournalEntryPostStatus;

namespace AxisDataService.Implementation.InvoicingServices
{
    /// <summary>
    /// Data service that interfaces with the data access layer for operations on vendor invoices and invoiced items
    /// </summary>
    [Export(typeof(IInvoicingDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class InvoicingDataService : DataServiceBase, IInvoicingDataService
    {
        #region should move to view model (or other model for API) eventually

        /// <summary>
        /// Looks only at lines whose own invoice has this id, with no Active filter and no child
        /// invoices, unlike the base query; Distinct collapses a purchase order shared by several
        /// lines, and the list is empty when nothing matches.
        /// </summary>
        public IList<long> GetAllPurchaseOrdersByVendorInvoiceId(long vendorInvoiceId)
        {
            return
                DataAccessService.All<InvoicedItem>().Where(x => x.VendorInvoiceID == vendorInvoiceId)
                    .SelectMany(x => x.PurchaseOrderDetails.Select(pd => pd.PurchaseOrderID)).Distinct().ToList();
        }

        /// <summary>
        /// Matches lines on the invoice itself or on any invoice whose parent is this id, so only
        /// one level of children is reached; both the line and its invoice must be Active.
        /// </summary>
        private IQueryable<InvoicedItem> GetBaseVendorInvoiceItemQuery(long vendorInvoiceId)
        {
            return DataAccessService.All<InvoicedItem>()
            .Where(item => (item.VendorInvoiceID == vendorInvoiceId || item.VendorInvoice.ParentVendorInvoiceID == vendorInvoiceId)
                && item.Active && item.VendorInvoice.Active);
        }

        /// <summary>
        /// Fetches list of itemproducttype with invoice data for a given VendorInvoiceId.
        /// </summary>
        /// <param name="vendorInvoiceId"></param>
        /// <returns></returns>
        public List<InvoiceItemProductInfoView> GetInvoicedItemsByVendorInvoiceId(long vendorInvoiceId)
        {
            var query = GetBaseVendorInvoiceItemQuery(vendorInvoiceId);
            // Child invoice lines come back alongside the parent's, each carrying its own
            // VendorInvoiceId.
            return GetInvoiceItems(query);
        }

        public void DeleteInvoicedItemsByID(long invoicedItemId)
        {
            // Removes by id alone, with no check of the line's Active flag or of which invoice it
            // belongs to.
            DataAccessService.DeleteById<InvoicedItem>(invoicedItemId);
        }

        /// <summary>
        /// Unlike the overload above, this returns the entities themselves rather than views.
        /// </summary>
        public List<InvoicedItem> GetInvoicedItemsByVendorInvoiceId(long vendorInvoiceId, long productId)
        {
            var query = GetBaseVendorInvoiceItemQuery(vendorInvoiceId);
            // Only the product of the first purchase order detail is compared, so a line whose
            // product sits on a later detail is not returned.
            return query.Where(item => item.PurchaseOrderDetails.Select(pd => pd.Product).FirstOrDefault().ProductID == productId).ToList();
        }

        #endregion


        #region copied from API

        /// <summary>
        /// The vendor invoice with its invoiced items as a model; null when no invoice has the id.
        /// </summary>
        public AxisBusinessService.Model.DataModels.VendorInvoiceModel GetVendorInvoiceById(long vendorInvoiceId)
        {
            var vendorInvoice = DataAccessService.All<VendorInvoice>().FirstOrDefault(vi => vi.VendorInvoiceID == vendorInvoiceId);
            // Gives null rather than throwing when no invoice has the id.
            return vendorInvoice == null ? null : vendorInvoice.ConvertToModel();
        }

        /// <summary>
        /// The invoices of VendorInvoiceQuery for the request, newest first, without their items:
        /// each with its vendor's name, the numbers of its active purchase orders and when they
        /// were last received, and, when the request includes it, whether it has been posted to
        /// accounting.
        /// </summary>
        public List<VendorInvoiceModel> GetVendorInvoiceList(VendorInvoiceRequest request)
        {
            // Everything up to ToList is translated into one database query, so the purchase order
            // numbers, latest received date and posting flag come back with each invoice instead
            // of being loaded row by row.
            return Queries.VendorInvoiceQuery(DataAccessService, CompanyId, StoreId, request)
                .Select(invoice => new
                {
                    invoice,
                    invoice.Vendor.VendorName,
                    PurchaseOrderNumbers = invoice.PurchaseOrder.Where(po => po.Active).Select(po => po.PurchaseOrderNumber),
                    LastReceivedDate = invoice.PurchaseOrder.Max(po => po.LastDateReceived),
                    IsPosted = invoice.ApPostings.Any(ap => ap.PostStatus == (int)JournalEntryPostStatus.Posted)
                })
                .OrderByDescending(x => x.invoice.InvoiceDate)
                .ToList()
                .Select(x =>
                {
                    var model = x.invoice.ConvertToModel(false);
                    model.VendorName = x.VendorName;
                    // Numbers are joined with a comma and space, so orders 1001 and 1002 give
                    // "1001, 1002"; with no active orders the description is an empty string.
                    model.PurchaseOrderDescription = string.Join(", ", x.PurchaseOrderNumbers);
                    model.LastReceivedDate = x.LastReceivedDate;
                    // The posting flag is still computed in the query, but it is reported as null
                    // instead of false when not requested, so callers can tell "not asked" from
                    // "not posted".
                    model.IsAccountingPosted = request.IncludeAccountingPostedInfo ? x.IsPosted : (bool?)null;
                    return model;
                })
                .ToList();
        }

        public List<VendorInvoice> GetChildInvoices(long vendorInvoiceId)
        {
            // Returns direct children only, and inactive ones too, since no Active filter is
            // applied here.
            return DataAccessService.All<VendorInvoice>().Where(v => v.ParentVendorInvoiceID == vendorInvoiceId).ToList();
        }

        public InvoiceItemProductInfoView GetInvoicedItemByItemId(long itemId)
        {
            // No Active filter is applied, so inactive lines and lines on inactive invoices are
            // found as well.
            var query = DataAccessService.All<InvoicedItem>().Where(item => item.InvoicedItemID == itemId);
            // Null when no line has this id.
            return GetInvoiceItems(query).FirstOrDefault();
        }

        /// <summary>
        /// Loads the given invoice lines with their purchase order details and builds one view per
        /// line. Product fields come from the product of the first detail; ordered and received
        /// quantities are summed over all details of the line. The returned quantity is not
        /// recorded here and stays null.
        /// </summary>
        private List<InvoiceItemProductInfoView> GetInvoiceItems(IQueryable<InvoicedItem> query)
        {
            // The Includes must come before ToList so products and purchase orders load with the
            // lines; the mapping runs after ToList because its null-conditional operators cannot
            // appear in a query expression.
            return query
                .Include(item => item.PurchaseOrderDetails.Select(detail => detail.Product))
                .Include(item => item.PurchaseOrderDetails.Select(detail => detail.PurchaseOrder))
                .ToList()
                .Select(item =>
                {
                    // Copied once because the details are enumerated several times below.
                    var details = item.PurchaseOrderDetails.ToList();
                    var firstDetail = details.FirstOrDefault();
                    // Null when the line has no details or the first detail has no product; UPC
                    // and Description then fall back to the detail's own fields, while the other
                    // product fields stay null.
                    var product = firstDetail?.Product;
                    // For a line with details ordering 5 and 3, QtyOrdered is 8; with no details
                    // both sums are 0, PurchaseOrderDetailId is 0 and the lists are empty.
                    return new InvoiceItemProductInfoView
                    {
                        VendorInvoiceId = item.VendorInvoiceID,
                        InvoiceItemId = item.InvoicedItemID,
                        PurchaseOrderDetailIdList = details.Select(detail => detail.PurchaseOrderDetailID).ToList(),
                        PurchaseOrderDetailId = firstDetail?.PurchaseOrderDetailID ?? 0,
                        PurchaseOrderNumber = firstDetail?.PurchaseOrder?.PurchaseOrderNumber,
                        QtyInvoiced = item.QtyInvoiced,
                        InvoiceDiscountPercent = item.InvoiceDiscountPercent,
                        InvoiceDiscountAmount = item.InvoiceDiscountAmount,
                        InvoiceAdjustedCost = item.InvoiceAdjustedCost,
                        InvoiceCost = item.InvoiceCost,
                        ShippingCost = item.ShippingCost,
                        UPC = product != null ? product.ProductUPC : firstDetail?.UPC,
                        PurchaseOrderNumberList = details.Where(detail => detail.PurchaseOrder != null)
                            .Select(detail => detail.PurchaseOrder.PurchaseOrderNumber).Distinct().ToList(),
                        ItemNumber = product?.ItemNmbr,
                        ManufacturerReference = product?.ManufacturerReference,
                        VendorPartNumber = product?.VendorPartNumber,
                        Description = product != null ? product.ProductDescription : firstDetail?.Description,
                        QtyOrdered = details.Sum(detail => detail.QtyOrdered),
                        QtyReceived = details.Sum(detail => detail.QtyReceived),
                        LastCost = product?.LastCost,
                        Price = product?.Price,
                        Active = item.Active,
                        ExtCost = item.ExtCost,
                        VendorOrderNumberList = details.Where(detail => detail.PurchaseOrder != null && !string.IsNullOrEmpty(detail.PurchaseOrder.VendorOrderNo))
                            .Select(detail => detail.PurchaseOrder.VendorOrderNo).Distinct().ToList()
                    };
                })
                .ToList();
        }


        #endregion
    }
}
