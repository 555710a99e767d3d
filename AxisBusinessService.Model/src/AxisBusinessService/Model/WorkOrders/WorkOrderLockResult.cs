using System;
using AxisBusinessService.Model.Enums;

namespace AxisBusinessService.Model.WorkOrders
{
    /// <summary>
    /// Reports the current lock holder of a work order and whether the caller may take the lock
    /// or must reload first.
    /// </summary>
    public class WorkOrderLockResult
    {
        public LockedStatus LockedStatus { get; set; }
        public string LockedBy { get; set; }
        public DateTime? LockTime { get; set; }
        public bool NeedToRefresh { get; set; }
        public bool CanLock { get; set; }
    }
}
