/*
 * Posts payables named by vendor invoice id or sales order id, either one pair at a time or as two
 * lists, and returns one result for each post.
 */
using System.Collections.Generic;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Posts payables to the accounting package.
    /// </summary>
    public interface IAccountPayablePostService
    {
        IAccountingService AccountingService { get; }

        IAccountPayableService AccountPayableService { get; }

        IList<IAccountPayableEntryPostResult> PostAccountPayableEntries(IList<long> vendorInvoiceIdList, IList<long> salesOrderIDList);

        IAccountPayableEntryPostResult PostAccountPayableEntry(long? vendorInvoiceId, long? salesOrderID);

        /// <summary>
        /// This method takes the same id pair as PostAccountPayableEntry but returns no result.
        /// </summary>
        void SaveAccountPayableEntryByInvoiceId(long? vendorInvoiceId, long? salesOrderId);
    }
}
