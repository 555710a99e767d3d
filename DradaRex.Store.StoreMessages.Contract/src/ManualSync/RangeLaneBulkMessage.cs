/*
 * Batches RangeLaneMessage items into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class RangeLaneBulkMessage : AxisStoreManualSyncOutboundMessage
    {
        public RangeLaneBulkMessage()
        {
            // Begins empty, not null, ready for lanes.
            this.RangeLaneMessageList = new List<RangeLaneMessage>();
        }

        public List<RangeLaneMessage> RangeLaneMessageList { get; set; }
    }
}
