/*
 * Batches SerialUpcMessage items into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Common.AxisMessages.Model;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class SerialUpcBulkMessage : AxisStoreManualSyncOutboundMessage
    {
        public SerialUpcBulkMessage()
        {
            // Starts empty, not null, so entries can be added straight away.
            this.SerialUpcMessageList = new List<SerialUpcMessage>();
        }

        public List<SerialUpcMessage> SerialUpcMessageList { get; set; }
    }
}
