/*
 * One general-ledger posting line, shaped like IAdjustmentPostingItem plus its own id, an optional
 * header id and an optional account type id.
 */
using System;

namespace AxisConstantLibrary.Accounting.Interfaces
{
    public interface IGlPostingItem
    {
        AccountPostType PostingType { get; set; }
        byte PostType { get; set; }
        decimal Amount { get; set; }
        string LocalSystemId { get; set; }
        Guid? AccountingTypeAssociationId { get; set; }
        byte? AccountTypeId { get; set; }
        Guid? GlPostingId { get; set; }
        Guid GlPostingItemId { get; set; }
    }
}
