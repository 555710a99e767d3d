/*
 * HQ outbound message aimed at one store, whose queue name is computed and never stored.
 */
namespace DradaRex.Common.AxisMessages.Contract
{
    public abstract class AxisHQToSpecificStoreMessage : AxisHQOutboundMessage
    {
        public string DestinationStoreKey { get; set; }

        /// <summary>
        /// For CompanyID 12 and key "A7" this gives "12-A7".
        /// </summary>
        public string DestinationStoreQueueName
        {
            get { return string.Format("{0}-{1}", CompanyID, DestinationStoreKey); }
        }
    }
}
