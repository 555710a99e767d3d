/*
 * Batches ClassDefinitionMessage items into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class ClassDefinitionBulkMessage : AxisStoreManualSyncOutboundMessage
    {
        public ClassDefinitionBulkMessage()
        {
            // Starts empty, not null, so items can be added right after construction.
            this.ClassDefinitionMessageList = new List<ClassDefinitionMessage>();
        }    
        
        public List<ClassDefinitionMessage> ClassDefinitionMessageList{ get; set; } 
    }
}
