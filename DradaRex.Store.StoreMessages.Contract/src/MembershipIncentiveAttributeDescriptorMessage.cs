/*
 * Outbound message tying an attribute name and descriptor value, with department, item and
 * manufacturer text, to a membership incentive through MembershipIncentiveId. It also has its own
 * Guid.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class MembershipIncentiveAttributeDescriptorMessage : AxisStoreDistributableOutboundMessage
    {
        public bool Active { get; set; }
        public string AttributeName { get; set; }
        public string DescriptorValue { get; set; }
        public string Department { get; set; }
        public string Item { get; set; }
        public string Manufacturer { get; set; }
        public Guid MembershipIncentiveAttributeDescriptorId { get; set; }
        public Guid MembershipIncentiveId { get; set; }
    }
}
