using System;
using System.Collections.Generic;
using static AxisExceptionTypes.Accounting.MissingMappingException;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// The journal entry of an adjustment, as it is shown and posted to the accounting package.
    /// </summary>
    public interface IAdjustmentEntry
    {
        Guid AdjustmentId { get; set; }

        bool IsPosted { get; set; }

        /// <summary>
        /// The entry's total debits.
        /// </summary>
        decimal TotalGL { get; set; }

        IList<IAccountEntryItem> AdjustmentEntryItems { get; set; }

        /// <summary>
        /// The local records that have no account mapped; the entry can't be posted while any remain.
        /// </summary>
        List<MisssingMappingInformation> MisssingMapping { get; set; }
    }
}
