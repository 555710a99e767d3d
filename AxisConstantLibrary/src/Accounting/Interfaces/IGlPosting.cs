/*
 * General-ledger posting header: a Guid id, optional post and entry dates, and audit fields.
 */
using AxisConstantLibrary.Interfaces;
using System;

namespace AxisConstantLibrary.Accounting.Interfaces
{
    public interface IGlPosting : IBaseDortadorEntity
    {
        Guid Id { get; set; }
        DateTime? PostDate { get; set; }
        DateTime? EntryDate { get; set; }
    }
}
