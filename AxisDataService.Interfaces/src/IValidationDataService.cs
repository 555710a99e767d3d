using AxisBaseDataService.Interfaces;

namespace AxisDataService.Interfaces
{
    /// <summary>
    /// Data service contract of ValidationDataService: UPC exists, is firearm, product-vendor exists, invoice no. duplicate/posted.
    /// </summary>
    public interface IValidationDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Checks if a given UPC already exists
        /// </summary>
        /// <param name="upc">UPC to test</param>
        /// <returns>True if UPC exists, otherwise false</returns>
        bool IsUPCExists(string upc);

        /// <summary>
        /// Tests whether a vendor invoice is posted or not
        /// </summary>
        /// <param name="vendorInvoiceId">Vendor invoice id to test</param>
        /// <returns>True if posted, false if not</returns>
        bool IsVendorInvoicePosted(long vendorInvoiceId);

        /// <summary>
        /// Tests whether vendor invoice is posted or not by purchase order ID
        /// </summary>
        /// <param name="purchaseOrderId">Purchase order id to test</param>
        /// <returns>True if posted, false if not</returns>
        bool IsVendorInvoicePostedByPurchaseOrderId(long purchaseOrderId);

        /// <summary>
        /// Checks if the invoice number was duplicated within the selected vendor
        /// </summary>
        /// <param name="currentVendorInvoiceId">Current vendor invoice id</param>
        /// <param name="vendorId">Vendor selected</param>
        /// <param name="invoicereferenceNumber">Invoice number to test</param>
        /// <returns>True if duplicated, false if not</returns>
        bool IsInvoiceNumberDuplicatedWithinVendor(long currentVendorInvoiceId, long vendorId, string invoicereferenceNumber);

        /// <summary>
        /// Checks if a given product and vendor combination exists
        /// </summary>
        /// <param name="vendorId">Vendor id to test</param>
        /// <param name="productId">Product id to test</param>
        /// <returns>Returns true if the combination already exists, otherwise false</returns>
        bool IsProductVendorExists(long vendorId, long productId);

        /// <summary>
        /// Checks if a product is a firearm
        /// </summary>
        /// <param name="upc">Upc id to test</param>
        /// <returns>Returns true if product is a firearm, otherwise false</returns>
        bool IsFirearm(string upc);
    }
}
