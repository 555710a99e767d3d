/*
 * Holds one day's general ledger posting and its lines as a plain model. The constructor starts
 * both lists empty, so callers can add lines and transaction ids at once. The debit total is
 * worked out from the lines' DebitCredit each time it is read and is never stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AxisBusinessService.Accounting.Interfaces;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting;

namespace AxisBusinessService.Accounting.Model
{
    /// <summary>
    /// One day's general ledger posting with its lines. The totals are computed on every read.
    /// </summary>
    public class GeneralLedger : IGeneralLedger
    {
        public GeneralLedger()
        {
            // An empty list, not null, lets GeneralLedgerTotalDebits sum a ledger that has no
            // lines yet.
            GeneralLedgerItems = new List<IGeneralLedgerItem>();
            TransactionIdList = new List<int>();
        }

        public Guid GeneralLedgerId { get; set; }
        public DateTime EntryDate { get; set; }
        public DateTime PostDate { get; set; }
        public string Notes { get; set; }
        public JournalEntryPostStatus PostStatus { get; set; }
        public List<IGeneralLedgerItem> GeneralLedgerItems { get; set; }
        public List<int> TransactionIdList { get; set; }

        public decimal GeneralLedgerTotalDebits
        {
            // Adds each line's DebitCredit.Debit; with no lines DefaultIfEmpty yields a single 0,
            // so the total is 0. For a debit line of 10 and a credit line (debit 0), the total is
            // 10. Every line needs DebitCredit set before this is read.
            get { return GeneralLedgerItems.Select(gli => gli.DebitCredit.Debit).DefaultIfEmpty().Sum(); }
        }

        /// <summary>
        /// One line of the day's ledger.
        /// </summary>
        public class GeneralLedgerItem : IGeneralLedgerItem
        {
            public IGeneralLedger GeneralLedger { get; set; }
            /// <summary>
            /// GeneralLedgerTotalDebits reads the debit from here, not from Amount.
            /// </summary>
            public IDebitCredit DebitCredit { get; set; }
            public Guid GeneralLedgerItemId { get; set; }
            public Guid AccountingTypeAssociationId { get; set; }
            public AccountPostType PostType { get; set; }
            public decimal Amount { get; set; }
            public string LocalSystemId { get; set; }
            public AccountingAccountType AccountType { get; set; }
            public string Notes { get; set; }
        }
    }
}
