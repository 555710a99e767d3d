/*
 * Batches RangeLaneReservationMessage items into one manual-sync outbound message based on
 * AxisStoreManualSyncOutboundMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class RangeLaneReservationBulkMessage : AxisStoreManualSyncOutboundMessage
    {
        public RangeLaneReservationBulkMessage()
        {
            // Starts empty, not null, so reservations can be added straight away.
            this.RangeLaneReservationMessageList = new List<RangeLaneReservationMessage>();
        }

        public List<RangeLaneReservationMessage> RangeLaneReservationMessageList { get; set; }
    }
}
