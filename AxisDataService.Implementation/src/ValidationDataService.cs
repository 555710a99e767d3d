using System;
using JournalEntryPostStatus = AxisConstantLibrary.Accounting.JournalEntryPostStatus;
using System.Linq;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces;

namespace AxisDataService.Implementation
{
    /// <summary>
    /// This data service is used for validating certain data
    /// </summary>
    [Export(typeof(IValidationDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ValidationDataService : DataServiceBase, IValidationDataService
    {
        /// <summary>
        /// Checks if a given UPC already exists
        /// </summary>
        /// <param name="upc">UPC to test</param>
        /// <returns>True if UPC exists, otherwise false</returns>
        public bool IsUPCExists(string upc)
        {
            // Checks every company and store, not only the current one, so a UPC used anywhere
            // counts as existing.
            return DataAccessService.NoTracking<TALLARIO.DataLayer.Product>().Any(x => x.ProductUPC == upc);
        }

        /// <summary>
        /// Tests whether a vendor invoice is posted or not
        /// </summary>
        /// <param name="vendorInvoiceId">Vendor invoice id to test</param>
        /// <returns>True if posted, false if not</returns>
        public bool IsVendorInvoicePosted(long vendorInvoiceId)
        {
            // An invoice counts as posted if any of its AP postings has Posted status. An unknown
            // ID returns false.
            return DataAccessService.NoTracking<VendorInvoice>().Where(x => x.VendorInvoiceID == vendorInvoiceId).
                Any(x => x.ApPostings.Any(y => y.PostStatus == (int)JournalEntryPostStatus.Posted));
        }

        /// <summary>
        /// Tests whether vendor invoice is posted or not by purchase order ID
        /// </summary>
        /// <param name="purchaseOrderId">Purchase order id to test</param>
        /// <returns>True if posted, false if not</returns>
        public bool IsVendorInvoicePostedByPurchaseOrderId(long purchaseOrderId)
        {
            // Only active lines of the purchase order are checked. A line with no invoiced item
            // simply contributes no match.
            return DataAccessService.NoTracking<PurchaseOrderDetail>()
                .Where(x => x.Active && x.PurchaseOrderID == purchaseOrderId)
                .Any(x => x.InvoicedItem.VendorInvoice.ApPostings.Any(a => a.PostStatus == (int)JournalEntryPostStatus.Posted));
        }

        /// <summary>
        /// Checks if the invoice number was duplicated within the selected vendor
        /// </summary>
        /// <param name="currentVendorInvoiceId">Current vendor invoice id</param>
        /// <param name="vendorId">Vendor selected</param>
        /// <param name="invoicereferenceNumber">Invoice number to test</param>
        /// <returns>True if duplicated, false if not</returns>
        public bool IsInvoiceNumberDuplicatedWithinVendor(long currentVendorInvoiceId, long vendorId, string invoicereferenceNumber)
        {
            // The stored number is trimmed but the incoming one is not, so callers should pass a
            // trimmed value. The current invoice is excluded so that re-saving it is not flagged
            // as a duplicate.
            return DataAccessService.NoTracking<VendorInvoice>()
                .Any(x => x.CompanyID == CompanyId && x.StoreID == StoreId &&
                    x.VendorID == vendorId && x.Active && x.VendorInvoiceID != currentVendorInvoiceId
                    && x.InvoiceReferenceNumber.Trim() == invoicereferenceNumber);
        }

        /// <summary>
        /// Checks if a given product and vendor combination exists
        /// </summary>
        /// <param name="vendorId">Vendor id to test</param>
        /// <param name="productId">Product id to test</param>
        /// <returns>Returns true if the combination already exists, otherwise false</returns>
        public bool IsProductVendorExists(long vendorId, long productId)
        {
            // Checks only active links, so an inactive vendor-product pairing does not count as
            // existing.
            return DataAccessService.NoTracking<ProductVendor>().Any(x => x.Active && x.VendorID == vendorId && x.ProductID == productId);
        }

        /// <summary>
        /// Checks if a product is a firearm
        /// </summary>
        /// <param name="upc">Upc id to test</param>
        /// <returns>Returns true if product is a firearm, otherwise false</returns>
        public bool IsFirearm(string upc)
        {
            // Scoped to the current company and store. An unknown UPC yields false through
            // FirstOrDefault; if several products share the UPC, the first one returned decides.
            return DataAccessService.NoTracking<TALLARIO.DataLayer.Product>()
                .Where(x => x.ProductUPC == upc && x.CompanyID == CompanyId && x.StoreID == StoreId)
                .Select(x => x.IsFirearm).FirstOrDefault();
        }
    }
}
