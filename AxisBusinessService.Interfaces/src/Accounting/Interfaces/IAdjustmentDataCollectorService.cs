using System;
using System.Collections.Generic;
using AxisConstantLibrary.Accounting.Interfaces;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Reads the adjustments to post from the database.
    /// </summary>
    public interface IAdjustmentDataCollectorService
    {
        List<IAdjustment> GetAdjustment(DateTime startDate, DateTime endDate);

        List<IAdjustment> GetAdjustment(Guid AdjustmentId);

        /// <summary>
        /// Builds the posting item that stores the mapping found for an adjustment line.
        /// </summary>
        IAdjustmentPostingItem ConvertAdjustmentToAdjustmentItem(IAdjustmentItem glItem, IAccountTypeAssociation accountTypeAssociation);
    }
}
