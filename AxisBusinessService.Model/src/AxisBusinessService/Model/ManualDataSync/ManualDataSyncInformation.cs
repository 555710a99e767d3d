/*
 * Status record for one manual data sync. It holds an integer data type, a description, start and
 * completion times, a ManualDataSyncStatus value and error text.
 */
namespace AxisBusinessService.Model.ManualDataSync
{
    using System;
    using AxisConstantLibrary.Enums;

    public class ManualDataSyncInformation
    {
        public int DataType { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Null dates mean the sync has not started or has not completed.
        /// </summary>
        public DateTime? DateStarted { get; set; }
        public DateTime? DateCompleted { get; set; }
        public ManualDataSyncStatus SyncStatus { get; set; }
        public string ErrorMessage { get; set; }
    }
}
