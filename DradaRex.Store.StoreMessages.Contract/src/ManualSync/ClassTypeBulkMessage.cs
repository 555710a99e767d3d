/*
 * Batches ClassTypeMessage items into a single manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class ClassTypeBulkMessage : AxisStoreManualSyncOutboundMessage
    {
        public ClassTypeBulkMessage()
        {
            // Empty list, not null, ready for adding.
            this.ClassTypeMessageList = new List<ClassTypeMessage>();
        }

        public List<ClassTypeMessage> ClassTypeMessageList { get; set; }
    }
}
