/*
 * One accounts-payable posting line; ApPostingId ties it to its IApPosting header, and the
 * optional AccountingTypeAssociationId refers to an IAccountTypeAssociation.
 */
using AxisConstantLibrary.Interfaces;
using System;

namespace AxisConstantLibrary.Accounting.Interfaces
{
    public interface IApPostingItem : IBaseDortadorEntity
    {
        Guid ApPostingItemId { get; set; }
        Guid ApPostingId { get; set; }
        Guid? AccountingTypeAssociationId { get; set; }
        byte PostType { get; set; }
        decimal Amount { get; set; }
        AccountPostType PostingType { get; set; }
    }
}
