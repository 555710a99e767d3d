/*
 * Request that carries a sync tracking Guid, skip and take values for paging a query, and this
 * message's index among the total.
 */
namespace AxisBusinessService.Model.ManualDataSync
{
    using System;

    public class ManualSyncBuildMessageRequest
    {
        public Guid SyncTrackingID { get; set; }
        public int QuerySkipParam { get; set; }
        public int QueryTakeParam { get; set; }
        public int MessageIndex { get; set; }
        public int TotalMessages { get; set; }
    }
}
