/*
 * Store outbound message aimed at one destination store; its queue name is derived, not stored.
 */
namespace DradaRex.Common.AxisMessages.Contract
{
    public abstract class AxisStoreToSpecificStoreOutboundMessage : AxisStoreOutboundMessage
    {
        public string DestinationStoreKey { get; set; }

        public string DestinationStoreQueueName
        {
            // CompanyID 12 and key "A7" give "12-A7"; this uses CompanyID, not CompanyStoreID.
            get { return string.Format("{0}-{1}", CompanyID, DestinationStoreKey); }
        }
    }
}
