/*
 * Asks to lock one sales order for a named holder, with a key and an optional threshold.
 */
namespace AxisBusinessService.Model.SalesOrderModel
{
    public class SalesOrderLockRequest
    {
        public long SalesOrderId { get; set; }
        public string LockedBy { get; set; }
        public string LockKey { get; set; }
        public int? LockThreshold { get; set; }
    }
}
