/*
 * One adjustment posting line: an amount, a credit-or-debit direction, a raw post-type byte, a
 * local id and an optional account association id.
 */
using System;

namespace AxisConstantLibrary.Accounting.Interfaces
{
    public interface IAdjustmentPostingItem
    {
        AccountPostType PostingType { get; set; }
        byte PostType { get; set; }
        decimal Amount { get; set; }
        string LocalSystemId { get; set; }
        Guid? AccountingTypeAssociationId { get; set; }
    }
}
