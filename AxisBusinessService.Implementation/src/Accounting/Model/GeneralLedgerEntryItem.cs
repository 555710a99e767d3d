using System;
using AxisBusinessService.Accounting.Interfaces;
using AxisConstantLibrary.Accounting;

namespace AxisBusinessService.Accounting.Model
{
    /// <summary>
    /// Same shape as AccountPayableEntryItem, for the lines of a general ledger entry.
    /// </summary>
    public class GeneralLedgerEntryItem : IAccountEntryItem
    {
        public string AccountingSystemAccountId { get; set; }
        public string SecondaryAccountingSystemId { get; set; }
        public Guid AccountingTypeAssociationId { get; set; }
        public string AccountName { get; set; }
        public decimal Amount { get; set; }
        public AccountPostType PostType { get; set; }
        public int AccountTypeId { get; set; }
    }
}
