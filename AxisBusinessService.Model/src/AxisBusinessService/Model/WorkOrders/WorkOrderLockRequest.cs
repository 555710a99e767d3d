namespace AxisBusinessService.Model.WorkOrders
{
    /// <summary>
    /// Asks to lock a work order for editing under the caller's lock key. LockThreshold is
    /// optional and left null unless the caller sets it.
    /// </summary>
    public class WorkOrderLockRequest
    {
        public long WorkOrderId { get; set; }
        public string LockedBy { get; set; }
        public string LockKey { get; set; }
        public int? LockThreshold { get; set; }
    }
}
