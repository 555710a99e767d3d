/*
 * Declares the mutable shape of an adjustment ledger line: a back-reference to its adjustment, its
 * debit and credit split, the account type association id, post type, amount, local id and account
 * type.
 */
using System;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// One ledger line of an adjustment.
    /// </summary>
    public interface IAdjustmentItem
    {
        IAdjustment Adjustment { get; set; }

        IDebitCredit DebitCredit { get; set; }

        Guid AdjustmentItemId { get; set; }

        Guid AccountingTypeAssociationId { get; set; }

        AccountPostType PostType { get; set; }

        decimal Amount { get; set; }

        string LocalSystemId { get; set; }

        AccountingAccountType AccountType { get; set; }
    }
}
