/*
 * Describes one adjustment as IAdjustmentDataCollectorService returns it, with its lines and its
 * post status.
 */
using System;
using System.Collections.Generic;
using AxisConstantLibrary.Accounting;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// An inventory value adjustment with its ledger lines.
    /// </summary>
    public interface IAdjustment
    {
        Guid AdjustmentId { get; set; }

        DateTime EntryDate { get; set; }

        DateTime PostDate { get; set; }

        string AdjustmentName { get; set; }

        string CreatedEmployeeName { get; set; }

        string Notes { get; set; }

        JournalEntryPostStatus PostStatus { get; set; }

        List<IAdjustmentItem> AdjustmentItems { get; set; }

        /// <summary>
        /// This total is get-only, unlike the rest of the adjustment's members.
        /// </summary>
        decimal AdjustmentTotalDebits { get; }
    }
}
