using System;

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
    }
}
