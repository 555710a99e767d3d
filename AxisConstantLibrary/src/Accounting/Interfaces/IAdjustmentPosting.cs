/*
 * Adjustment posting header with a Guid id, a nullable post date, and audit fields.
 */
using AxisConstantLibrary.Interfaces;
using System;

namespace AxisConstantLibrary.Accounting.Interfaces
{
    public interface IAdjustmentPosting : IBaseDortadorEntity
    {
        Guid Id { get; set; }
        DateTime? PostDate { get; set; }
    }
}
