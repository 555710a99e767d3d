namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// The e-mail telling a customer that a gunsmith work order is complete; the key is the work order id.
    /// </summary>
    public interface IGunsmithWorkOrderCompleteEmail : IEmail<long>
    {
    }
}
