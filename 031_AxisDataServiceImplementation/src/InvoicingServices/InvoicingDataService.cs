using System.Data.Entity;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisCommonModel.Views;
using AxisDataService.Interfaces.InvoicingServices;
using TALLARIO.DataLayer;
using System.Linq.Expressions;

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

        public IList<long> GetAllPurchaseOrdersByVendorInvoiceId(long vendorInvoiceId)
        {
            // One invoice may draw items from several purchase orders, and one item may link to
            // several details of the same order, so Distinct collapses repeats. The list is empty
            // when the invoice has no items.
            return
                DataAccessService.All<InvoicedItem>().Where(x => x.VendorInvoiceID == vendorInvoiceId)
                    .SelectMany(x => x.PurchaseOrderDetails.Select(pd => pd.PurchaseOrderID)).Distinct().ToList();
        }

        /// <summary>
        /// Base filter for invoiced items: it matches items on this invoice or on any direct child
        /// invoice, and both the item and its invoice must be active. Grandchild invoices are not
        /// matched.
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
            return GetInvoiceItems(query);
        }

        public void DeleteInvoicedItemsByID(long invoicedItemId)
        {
            DataAccessService.DeleteById<InvoicedItem>(invoicedItemId);
        }

        public List<InvoicedItem> GetInvoicedItemsByVendorInvoiceId(long vendorInvoiceId, long productId)
        {
            var query = GetBaseVendorInvoiceItemQuery(vendorInvoiceId);
            // Matches on the product of the first purchase order detail only. An item whose
            // details list other products after the first is not matched by those products.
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
            return vendorInvoice == null ? null : vendorInvoice.ConvertToModel();
        }

        public List<VendorInvoice> GetChildInvoices(long vendorInvoiceId)
        {
            // Only direct children are returned, active or not.
            return DataAccessService.All<VendorInvoice>().Where(v => v.ParentVendorInvoiceID == vendorInvoiceId).ToList();
        }

        public InvoiceItemProductInfoView GetInvoicedItemByItemId(long itemId)
        {
            var query = DataAccessService.All<InvoicedItem>().Where(item => item.InvoicedItemID == itemId);
            // Returns null when no item has this ID. This lookup skips the active checks used by
            // the base query.
            return GetInvoiceItems(query).FirstOrDefault();
        }


        #endregion
    }
}
