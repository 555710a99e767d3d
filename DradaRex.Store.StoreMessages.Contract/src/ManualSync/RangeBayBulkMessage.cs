/*
 * Batches RangeBayMessage items into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class RangeBayBulkMessage: AxisStoreManualSyncOutboundMessage
    {
        public RangeBayBulkMessage()
        {
            // Begins empty, not null, ready for bays.
            this.RangeBayMessageList = new List<RangeBayMessage>();
        }

        public List<RangeBayMessage> RangeBayMessageList { get; set; }
    }
}
