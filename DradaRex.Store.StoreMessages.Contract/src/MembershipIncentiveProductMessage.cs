/*
 * Outbound message linking one product, by UPC string, to a membership incentive through
 * MembershipIncentiveId; it has its own Guid.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class MembershipIncentiveProductMessage : AxisStoreDistributableOutboundMessage
    {
        public bool Active { get; set; }
        public Guid MembershipIncentiveProductId { get; set; }
        public Guid MembershipIncentiveId { get; set; }
        public string ProductUpc { get; set; }
    }
}
