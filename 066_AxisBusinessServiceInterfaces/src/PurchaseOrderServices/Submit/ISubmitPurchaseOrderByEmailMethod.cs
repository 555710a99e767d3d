namespace AxisBusinessService.Interfaces.PurchaseOrderServices.Submit
{
    /// <summary>
    /// Sends a purchase order by e-mail.
    /// </summary>
    public interface ISubmitPurchaseOrderByEmailMethod
    {
    }
}
