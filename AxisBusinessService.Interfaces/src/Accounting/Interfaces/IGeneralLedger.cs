using System;
using System.Collections.Generic;
using AxisConstantLibrary.Accounting;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// One day's general ledger posting with its lines and the transactions it covers.
    /// </summary>
    public interface IGeneralLedger
    {
        Guid GeneralLedgerId { get; set; }

        DateTime EntryDate { get; set; }

        DateTime PostDate { get; set; }

        string Notes { get; set; }

        JournalEntryPostStatus PostStatus { get; set; }

        List<IGeneralLedgerItem> GeneralLedgerItems { get; set; }

        List<int> TransactionIdList { get; set; }

        decimal GeneralLedgerTotalDebits { get; }
    }
}
