/*
 * Declares how adjustments are posted by id, either one at a time or as a batch, and exposes the
 * accounting and adjustment services that posting works through.
 */
using System;
using System.Collections.Generic;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Posts adjustments to the accounting package.
    /// </summary>
    public interface IAdjustmentPostService
    {
        IAccountingService AccountingService { get; }

        IAdjustmentService AdjustmentService { get; }

        IList<IAdjustmentEntryPostResult> PostAdjustmentEntries(IList<Guid> AdjustmentID);

        IAdjustmentEntryPostResult PostAdjustmentEntry(Guid AdjustmentID);
    }
}
