using System;
using System.Collections.Generic;
using AxisConstantLibrary.Accounting.Interfaces;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Reads the daily general ledgers from the database.
    /// </summary>
    public interface IGeneralLedgerDataCollectorService
    {
        /// <summary>
        /// Gets one ledger per day of the range.
        /// </summary>
        List<IGeneralLedger> GetGeneralLedger(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Builds the posting item that stores the mapping found for a ledger line.
        /// </summary>
        IGlPostingItem ConvertGlPostItemToGlPostItem(IGeneralLedgerItem glItem, IAccountTypeAssociation accountTypeAssociation);
    }
}
