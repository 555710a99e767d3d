using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.Invoicing;
using AxisCommonModel.Views;

namespace AxisBusinessService.Interfaces.InvoicingServices
{
    /// <summary>
    /// Merges vendor invoices into a parent invoice.
    /// </summary>
    public interface IInvoiceMergeBusinessService : IBusinessService
    {
        /// <summary>
        /// Completes the merge of the invoice's children into it.
        /// </summary>
        void FinalizeMerge(long invoiceId);

        void MergeInvoices(MergeInvoicesRequest request);

        List<InvoiceItemProductInfoView> MergeLineItems(List<InvoiceItemProductInfoView> invoiceItems);

        void UnMergeInvoice(long vendorInvoiceID);
    }
}
