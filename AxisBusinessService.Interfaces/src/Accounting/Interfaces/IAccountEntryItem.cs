using System;
using AxisConstantLibrary.Accounting;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// One line of a journal entry: the package account, the amount and its side.
    /// </summary>
    public interface IAccountEntryItem
    {
        string AccountingSystemAccountId { get; set; }

        string SecondaryAccountingSystemId { get; set; }

        Guid AccountingTypeAssociationId { get; set; }

        string AccountName { get; set; }

        decimal Amount { get; set; }

        AccountPostType PostType { get; set; }

        int AccountTypeId { get; set; }
    }
}
