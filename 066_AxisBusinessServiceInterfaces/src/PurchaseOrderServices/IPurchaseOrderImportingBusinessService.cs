namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Fills the product ids of imported purchase order lines.
    /// </summary>
    public interface IPurchaseOrderImportingBusinessService
    {
    }
}
