/*
 * Batches ProductMessage items into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class ProductBulkMessage : AxisStoreManualSyncOutboundMessage
    {
        public ProductBulkMessage()
        {
            // Starts empty, not null, so products can be added at once.
            this.ProductMessageList = new List<ProductMessage>();
        }

        public List<ProductMessage> ProductMessageList { get; set; }
    }
}
