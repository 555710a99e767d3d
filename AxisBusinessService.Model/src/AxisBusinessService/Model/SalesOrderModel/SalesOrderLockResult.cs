/*
 * Reports a lock attempt: its status, who holds the lock and since when, whether the caller may
 * lock, and whether to refresh.
 */
using System;
using AxisBusinessService.Model.Enums;

namespace AxisBusinessService.Model.SalesOrderModel
{
    public class SalesOrderLockResult
    {
        public SalesOrderEnums.SalesOrderLockedStatus LockedStatus { get; set; }
        public string LockedBy { get; set; }
        public DateTime? LockTime { get; set; }
        public bool NeedToRefresh { get; set; }
        public bool CanLock { get; set; }
    }
}
