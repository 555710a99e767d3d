/*
 * Reports the outcome of posting one adjustment, identified by its Guid.
 */
using AxisBusinessService.Accounting.Interfaces;
using System;

namespace AxisBusinessService.Accounting.Model
{
    public class AdjustmentEntryPostResult : IAdjustmentEntryPostResult
    {
        /// <summary>
        /// Starts as a success, so a failed post must set IsSuccess to false and fill ErrorMessage.
        /// PostDate stays DateTime.MinValue unless assigned.
        /// </summary>
        public AdjustmentEntryPostResult(Guid AdjustmentID)
        {
            AdjustmentId = AdjustmentID;
            IsSuccess = true;
        }
        public Guid AdjustmentId { get; set; }
        public DateTime PostDate { get; set; }

        public bool IsSuccess { get; set; }

        public string ErrorMessage { get; set; }

    }
    
}
