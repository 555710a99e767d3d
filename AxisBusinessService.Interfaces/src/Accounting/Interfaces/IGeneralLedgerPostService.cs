using System;
using System.Collections.Generic;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Posts the daily general ledger entries to the accounting package.
    /// </summary>
    public interface IGeneralLedgerPostService
    {
        /// <summary>
        /// Gets the AccountingService instance.
        /// </summary>
        IAccountingService AccountingService { get; }

        /// <summary>
        /// Gets the GeneralLedgerService instance.
        /// </summary>
        IGeneralLedgerService GeneralLedgerService { get; }

        /// <summary>
        /// Posts the general ledger entries.
        /// </summary>
        IList<IPostResult> PostGeneralLedgerEntries(IList<DateTime> entryDates);

        /// <summary>
        /// Posts the general ledger entries.
        /// </summary>
        IPostResult PostGeneralLedgerEntry(DateTime entryDate);
    }
}
