/*
 * Declares how vendor invoices are read by number or purchase order id, saved with their invoiced
 * items, and updated.
 */
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.DataModels;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.VendorServices
{
    /// <summary>
    /// Data service contract of VendorInvoiceDataService: invoice by number/PO, save/update.
    /// </summary>
    public interface IVendorInvoiceDataService : IDataService, IDataServiceInitialize
    {
        VendorInvoice GetFirstSystemVendorInvoice();

        VendorInvoice GetVendorInvoiceByNumber(string invoiceNumber);

        VendorInvoice GetVendorInvoiceByPurchaseOrder(long purchaseOrderId);

        /// <summary>
        /// The invoice and its invoiced items come in together, and a VendorInvoice is returned.
        /// </summary>
        VendorInvoice SaveVendorInvoice(VendorInvoice invoice, List<InvoicedItem> invoicedItems);

        /// <summary>
        /// Takes the business model VendorInvoiceModel, not the data-layer VendorInvoice.
        /// </summary>
        void UpdateVendorInvoice(VendorInvoiceModel invoice);
    }
}
