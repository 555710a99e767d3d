/*
 * Batches MembershipMemberMessage items into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class MembershipMemberBulkMessage : AxisStoreManualSyncOutboundMessage
    {
        public MembershipMemberBulkMessage()
        {
            // Begins as an empty list, not null, ready for members to be added.
            this.MembershipMemberMessageList = new List<MembershipMemberMessage>();
        }

        public List<MembershipMemberMessage> MembershipMemberMessageList { get; set; }
    }
}
