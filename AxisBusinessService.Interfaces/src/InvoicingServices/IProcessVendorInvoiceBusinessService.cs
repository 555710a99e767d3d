using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Invoicing;
using AxisCommonModel.Views;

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

        /// <summary>
        /// Calling to submits the vendor invoice.
        /// </summary>
        void SubmitVendorInvoice(VendorInvoiceSubmitRequest request);

        void UpdateVendorInvoiceItem(InvoiceItemProductInfoView invoiceItemProductView);

        void SubmitVendorInvoiceHeader(VendorInvoiceSubmitRequest request);
    }
}
