using System;
using System.Collections.Generic;
using static AxisExceptionTypes.Accounting.MissingMappingException;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// The journal entry of one day's general ledger, as it is shown and posted to the accounting package.
    /// </summary>
    public interface IGeneralLedgerEntry
    {
        Guid GlPostingId { get; set; }

        bool IsPosted { get; }

        /// <summary>
        /// The entry's total debits.
        /// </summary>
        decimal TotalGL { get; set; }

        IList<IAccountEntryItem> GeneralLedgerEntryItems { get; set; }

        /// <summary>
        /// The local records that have no account mapped; the entry can't be posted while any remain.
        /// </summary>
        List<MisssingMappingInformation> MisssingMapping { get; set; }
    }
}
