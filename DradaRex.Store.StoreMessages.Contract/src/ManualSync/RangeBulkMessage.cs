/*
 * Batches RangeMessage items into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class RangeBulkMessage : AxisStoreManualSyncOutboundMessage
    {
        public RangeBulkMessage()
        {
            // Starts as an empty, non-null list.
            this.RangeMessageList = new List<RangeMessage>();
        }

        public List<RangeMessage> RangeMessageList { get; set; }

    }
}
