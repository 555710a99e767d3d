/*
 * Outbound message defining a membership incentive under a MembershipId. It carries a description,
 * a dollar discount, a percentage discount and a byte IncentiveType.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class MembershipIncentiveMessage : AxisStoreDistributableOutboundMessage
    {
        public bool Active { get; set; }
        public string Description { get; set; }
        public decimal DollarDiscount { get; set; }
        public byte IncentiveType { get; set; }
        public Guid MembershipIncentiveId { get; set; }
        public Guid MembershipId { get; set; }
        public decimal PercentageDiscount { get; set; }
    }
}
