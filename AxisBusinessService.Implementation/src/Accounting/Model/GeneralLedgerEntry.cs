using System;
using System.Collections.Generic;
using AxisBusinessService.Accounting.Interfaces;
using AxisConstantLibrary.Accounting;
using static AxisExceptionTypes.Accounting.MissingMappingException;

namespace AxisBusinessService.Accounting.Model
{
    /// <summary>
    /// The journal entry of one day's general ledger. Whether it is posted follows from
    /// JournalEntryPostStatus.
    /// </summary>
    public class GeneralLedgerEntry : IGeneralLedgerEntry
    {
        private List<MisssingMappingInformation> _misssingMapping;

        public GeneralLedgerEntry()
        {
            GeneralLedgerEntryItems = new List<IAccountEntryItem>();
        }

        public Guid GlPostingId { get; set; }
        public DateTime EntryDate { get; set; }
        public DateTime PostDate { get; set; }
        public string Notes { get; set; }
        public decimal TotalGL { get; set; }
        public List<int> TransactionIDList { get; set; }
        public JournalEntryPostStatus JournalEntryPostStatus { get; set; }
        public IList<IAccountEntryItem> GeneralLedgerEntryItems { get; set; }

        public bool IsPosted
        {
            get { return JournalEntryPostStatus == JournalEntryPostStatus.Posted; }
        }

        public List<MisssingMappingInformation> MisssingMapping
        {
            // Created on first read, like AdjustmentEntry's, so callers can count it unchecked.
            get { return _misssingMapping ?? (_misssingMapping = new List<MisssingMappingInformation>()); }
            set { _misssingMapping = value; }
        }
    }
}
