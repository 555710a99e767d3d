/*
 * Accounts-payable posting header for an optional vendor invoice. It holds a byte post status, an
 * optional post date, the vendor's accounting-system id and its line items.
 */
using AxisConstantLibrary.Interfaces;
using System;
using System.Collections.Generic;

namespace AxisConstantLibrary.Accounting.Interfaces
{
    public interface IApPosting : IBaseDortadorEntity
    {
        Guid ApPostingId { get; set; }
        long? VendorInvoiceId { get; set; }
        string Reference { get; set; }
        byte PostStatus { get; set; }
        DateTime? PostDate { get; set; }
        string VendorAccountingSystemId { get; set; }
        ICollection<IApPostingItem> PostingItems { get; set; }
    }
}
