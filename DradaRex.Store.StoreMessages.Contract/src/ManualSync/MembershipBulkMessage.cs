/*
 * Batches MembershipMessage items into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Common.AxisMessages.Model;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class MembershipBulkMessage:AxisStoreManualSyncOutboundMessage
    {
        public MembershipBulkMessage()
        {
            // Starts empty, not null; the public setter can still swap in another list.
            this.MembershipMessageList = new List<MembershipMessage>();
        }

        public List<MembershipMessage> MembershipMessageList { get; set; }

    }
}
