/*
 * Declares one line of a day's general ledger, with members that parallel IAdjustmentItem one for
 * one but tie the line to an IGeneralLedger.
 */
using System;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// One line of a day's general ledger.
    /// </summary>
    public interface IGeneralLedgerItem
    {
        IGeneralLedger GeneralLedger { get; set; }

        IDebitCredit DebitCredit { get; set; }

        Guid GeneralLedgerItemId { get; set; }

        /// <summary>
        /// Names the account type association that IGeneralLedgerDataCollectorService pairs with
        /// this line when it builds a posting item.
        /// </summary>
        Guid AccountingTypeAssociationId { get; set; }

        AccountPostType PostType { get; set; }

        decimal Amount { get; set; }

        string LocalSystemId { get; set; }

        AccountingAccountType AccountType { get; set; }
    }
}
