namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Runs the automatic ordering: recommendations from minimums and maximums, purchase orders from
    /// them, and their electronic submission.
    /// </summary>
    public interface IAutoOrderService
    {
    }
}
