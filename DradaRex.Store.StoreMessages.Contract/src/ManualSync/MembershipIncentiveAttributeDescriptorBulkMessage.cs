/*
 * Batches MembershipIncentiveAttributeDescriptorMessage items into one manual-sync outbound
 * message based on AxisStoreManualSyncOutboundMessage, so many descriptors travel together.
 */
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Common.AxisMessages.Model;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class MembershipIncentiveAttributeDescriptorBulkMessage : AxisStoreManualSyncOutboundMessage
    {
        public MembershipIncentiveAttributeDescriptorBulkMessage()
        {
            // The list begins empty rather than null, so descriptors can be appended right after
            // construction.
            this.MembershipIncentiveAttributeDescriptorMessageList = new List<MembershipIncentiveAttributeDescriptorMessage>();
        }

        public List<MembershipIncentiveAttributeDescriptorMessage> MembershipIncentiveAttributeDescriptorMessageList { get; set; }

    }
}
