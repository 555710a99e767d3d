/*
 * Batches StoreInformation records into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Common.AxisMessages.Model;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class StoreInformationBulkMessage : AxisStoreManualSyncOutboundMessage
    {
        public StoreInformationBulkMessage()
        {
            // Holds StoreInformation objects despite the property name, and starts empty, not
            // null.
            this.StoreInformationMessageList = new List<StoreInformation>();
        }

        public List<StoreInformation> StoreInformationMessageList { get; set; }
    }
}
