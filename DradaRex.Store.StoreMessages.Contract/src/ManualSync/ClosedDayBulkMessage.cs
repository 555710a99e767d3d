/*
 * Batches ClosedDayMessage items into a single manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class ClosedDayBulkMessage : AxisStoreManualSyncOutboundMessage
    {
        public ClosedDayBulkMessage()
        {
            // Begins as an empty, non-null list.
            this.ClosedDayMessageList = new List<ClosedDayMessage>();
        }

        public List<ClosedDayMessage> ClosedDayMessageList { get; set; }
    }
}
