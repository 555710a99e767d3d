using System;
using System.Collections.Generic;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Builds the daily general ledger journal entries.
    /// </summary>
    public interface IGeneralLedgerService
    {
        /// <summary>
        /// Builds the journal entry of one day.
        /// </summary>
        IGeneralLedgerEntry ConstructGeneralLedgerEntry(DateTime entryDate);

        IGeneralLedgerDataCollectorService GeneralLedgerDataCollectorService { get; }

        IList<IGeneralLedgerEntry> ConstructAllGeneralLedgerEntry(bool constructDetail);

        IList<IGeneralLedgerEntry> ConstructGeneralLedgerEntry(DateTime startDate, DateTime endDate, bool constructDetail);

        bool IsQuickBooksEnabled();
    }
}
