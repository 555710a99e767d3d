namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Turns imported purchase order rows into order lines with their sales and last vendor.
    /// </summary>
    public interface IPurchasingPurchaseOrderImportService
    {
    }
}
