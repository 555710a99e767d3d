/*
 * Pairs a numeric external customer ID with a source name string.
 */
namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class ExternalCustomerData
    {
        public long ExternalCustomerId { get; set; }
        public string ExternalSource { get; set; }
    }
}
