/*
 * Outbound message for one range bay, with a Guid, a name and an Active flag.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class RangeBayMessage : AxisStoreOutboundMessage
    {
        public Guid RangeBayId { get; set; }
        public string BayName { get; set; }
        public bool Active { get; set; }

        public override string ToString()
        {
            // No semicolon separates Active from the base text. For example, bay North when active
            // gives "...; Active:True " followed directly by the base text.
            return string.Format("RangeBayId:{0:D}; BayName:{1}; Active:{2} {3}",
                RangeBayId,
                BayName,
                Active,
                base.ToString());
        }
    }
}
