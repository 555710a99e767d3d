using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Interfaces.InvoicingServices
{
    /// <summary>
    /// Creates and submits vendor invoices.
    /// </summary>
    public interface IProcessVendorInvoiceBusinessService : IBusinessService
    {
        VendorInvoiceModel CreateVendorInvoiceForPurchaseOrder(long purchaseOrderID);

        /// <summary>
        /// Updates the invoice with the cost and quantity of the purchase order detail.
        /// </summary>
        void UpdateVendorInvoice(long purchaseOrderDetailID, VendorInvoiceModel model);
    }
}
