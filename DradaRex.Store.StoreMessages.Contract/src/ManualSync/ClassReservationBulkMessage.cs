/*
 * Batches ClassReservationMessage items into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class ClassReservationBulkMessage : AxisStoreManualSyncOutboundMessage
    {
        public ClassReservationBulkMessage()
        {
            // Starts empty, not null, so reservations can be added straight away.
            this.ClassReservationMessageList = new List<ClassReservationMessage>();
        }
        
        public List<ClassReservationMessage> ClassReservationMessageList { get; set; }
    }
}
