/*
 * Outbound message defining an identification type by name, with a sort position and a flag for
 * whether expiration is required.
 */
using DradaRex.Common.AxisMessages.Contract;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class IdentificationTypeMessage : AxisStoreDistributableOutboundMessage
    {
        public string IdentificationName { get; set; }
        public int SortOrder { get; set; }
        public bool ExpirationRequired { get; set; }
        public bool Active { get; set; }
    }
}
