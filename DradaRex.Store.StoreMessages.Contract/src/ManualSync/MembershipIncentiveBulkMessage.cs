/*
 * Batches MembershipIncentiveMessage items into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Common.AxisMessages.Model;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class MembershipIncentiveBulkMessage : AxisStoreManualSyncOutboundMessage
    {
        public MembershipIncentiveBulkMessage()
        {
            // Begins empty, not null, so incentives can be appended without a null check.
            this.MembershipIncentiveMessageList = new List<MembershipIncentiveMessage>();
        }

        public List<MembershipIncentiveMessage> MembershipIncentiveMessageList { get; set; }
    }
}
