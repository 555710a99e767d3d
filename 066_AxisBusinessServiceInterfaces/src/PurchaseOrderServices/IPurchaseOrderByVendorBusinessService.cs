namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// The products a vendor supplies, for ordering.
    /// </summary>
    public interface IPurchaseOrderByVendorBusinessService
    {
    }
}
