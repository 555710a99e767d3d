/*
 * Outbound message for one member of a membership, linking MembershipId and CustomerId. It carries
 * start and expiration dates, an optional suspension period, and optional primary and previous
 * member links.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class MembershipMemberMessage : AxisStoreDistributableOutboundMessage
    {
        public Guid MembershipMemberId { get; set; }
        public Guid MembershipId { get; set; }
        public Guid CustomerId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime Expiration { get; set; }
        public Guid? PrimaryMemberId { get; set; }
        public bool DeclinedPaymentSuspension { get; set; }
        public DateTime? SuspensionStartDate { get; set; }
        public DateTime? SuspensionEndDate { get; set; }
        public Guid? PreviousMembershipMemberId { get; set; }
        public int? OriginatingStoreId { get; set; }
        public bool Active { get; set; }

        /// <summary>
        /// Guid.ToString() with no format gives the same hyphenated D form that other messages
        /// request explicitly. The order is membership, then member, then customer, then the base
        /// text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Membership Id: {0}; Member Id: {1}; Customer Id: {2}; {3}",
                MembershipId.ToString(),
                MembershipMemberId.ToString(),
                CustomerId.ToString(),
                base.ToString());
        }
    }
}
