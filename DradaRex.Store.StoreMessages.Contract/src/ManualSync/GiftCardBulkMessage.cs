/*
 * Batches GiftCardInfo records into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Common.AxisMessages.Model;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class GiftCardBulkMessage:AxisStoreManualSyncOutboundMessage
    {
        public GiftCardBulkMessage()
        {
            // Holds GiftCardInfo items despite the property name, and starts empty, not null.
            this.GiftCardMessageList = new List<GiftCardInfo>();
        }

        public List<GiftCardInfo> GiftCardMessageList { get; set; }

    }
}
