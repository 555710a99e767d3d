/*
 * Gives yes-or-no checks over UPCs, vendor invoices and their posting, purchase orders, vendor
 * returns, and product-vendor links.
 */
namespace AxisBusinessService.Interfaces
{
    /// <summary>
    /// Checks that values the user enters are not already taken.
    /// </summary>
    public interface IValidationBusinessService
    {
        bool IsUPCExists(string upc);

        bool IsVendorInvoiceAccountingPosted(long vendorInvoiceId);

        bool IsVendorInvoicePostedByPurchaseOrderId(long purchaseOrderId);

        /// <summary>
        /// Returns bool?, so besides true and false the answer can be null, and callers have to
        /// handle that case.
        /// </summary>
        bool? IsPurchaseOrderFullyReceived(long purchaseOrderId);

        bool IsVendorReturnHasFirearms(long vendorReturnId);

        bool IsInvoiceNumberDuplicatedWithinVendor(long currentVendorInvoiceId, long vendorId, string invoicereferenceNumber);

        bool IsProductVendorExists(long vendorId, long productId);

        bool IsFirearm(string upc);
    }
}
