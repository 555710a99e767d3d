/*
 * Builds payable journal entries, either one entry by its id pair or lists by date range or for
 * all payables; each list builder takes a constructDetail flag.
 */
using System;
using System.Collections.Generic;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Builds the journal entries of payables.
    /// </summary>
    public interface IAccountPayableService
    {
        IAccountPayableEntry ConstructAccountPayableEntry(long? vendorInvoiceId, long? salesOrderId);

        IList<IAccountPayableEntry> ConstructAccountPayablePostingEntry(DateTime startDate, DateTime endDate, bool constructDetail);

        IList<IAccountPayableEntry> ConstructAllAccountPayableEntries(bool constructDetail);

        /// <summary>
        /// This is the collector that reads the IAccountPayable records the entries are built from.
        /// </summary>
        IAccountPayableDataCollectorService AccountPayableDataCollectorService { get; }

        /// <summary>
        /// This overload takes the same date range and flag as ConstructAccountPayablePostingEntry.
        /// </summary>
        IList<IAccountPayableEntry> ConstructAccountPayableEntry(DateTime startDate, DateTime endDate, bool constructDetail);

        bool IsQuickBooksEnabled();
    }
}
