using AxisBaseBusinessService.Interfaces;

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
    }
}
