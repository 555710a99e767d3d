/*
 * Batches MembershipIncentiveProductMessage items into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class MembershipIncentiveProductBulkMessage : AxisStoreManualSyncOutboundMessage
    {
        public MembershipIncentiveProductBulkMessage()
        {
            // The list starts empty rather than null; the public setter can still replace it
            // later.
            this.MembershipIncentiveProductMessageList
                = new List<MembershipIncentiveProductMessage>();
        }

        public List<MembershipIncentiveProductMessage>
            MembershipIncentiveProductMessageList { get; set; }

    }
}
