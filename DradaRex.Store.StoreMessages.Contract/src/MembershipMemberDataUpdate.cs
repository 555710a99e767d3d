/*
 * Batches membership member dates and suspension fields into a MembershipMemberDataUpdate message,
 * whose constructor starts the list empty.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    /// <summary>
    /// Identified only by MembershipMemberId. Unlike MembershipMemberMessage, it carries no
    /// membership, customer, primary member or previous member link.
    /// </summary>
    public class MembershipMemberData
    {
        public Guid MembershipMemberId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime Expiration { get; set; }
        public bool DeclinedPaymentSuspension { get; set; }
        public DateTime? SuspensionStartDate { get; set; }
        public DateTime? SuspensionEndDate { get; set; }
        public bool Active { get; set; }
    }

    public class MembershipMemberDataUpdate : AxisStoreDistributableOutboundMessage
    {
        public MembershipMemberDataUpdate()
        {
            MembershipMemberDataUpdateList = new List<MembershipMemberData>();
        }

        public List<MembershipMemberData> MembershipMemberDataUpdateList { get; set; }
    }
}
