namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Centralized (multistore) purchase orders with their per-store distribution.
    /// </summary>
    public interface ICentralizedPurchaseOrderService
    {
    }
}
