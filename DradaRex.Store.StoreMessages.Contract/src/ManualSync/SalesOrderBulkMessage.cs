/*
 * Batches SalesOrderMessage items into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Common.AxisMessages.Model;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class SalesOrderBulkMessage : AxisStoreManualSyncOutboundMessage
    {

        public SalesOrderBulkMessage()
        {
            // Begins empty, not null, so orders can be appended right after construction.
            this.SalesOrderMessageList = new List<SalesOrderMessage>();
        }

        public List<SalesOrderMessage> SalesOrderMessageList { get; set; }
    }
}
