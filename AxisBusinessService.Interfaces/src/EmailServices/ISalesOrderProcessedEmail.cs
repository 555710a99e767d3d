namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// The e-mail confirming a processed sales order; the key is the sales order id.
    /// </summary>
    public interface ISalesOrderProcessedEmail : IEmail<long>
    {
    }
}
