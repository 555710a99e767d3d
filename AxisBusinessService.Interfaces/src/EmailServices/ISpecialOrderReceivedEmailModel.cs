namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// The e-mail telling a customer that a special order has arrived; the key is the special order detail id.
    /// </summary>
    public interface ISpecialOrderReceivedEmailModel : IEmail<long>
    {
    }
}
