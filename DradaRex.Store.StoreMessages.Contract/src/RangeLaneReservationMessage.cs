/*
 * Outbound message for one lane reservation: its Guid, an int lane number, the reserved date and
 * time, and an Active flag.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class RangeLaneReservationMessage : AxisStoreOutboundMessage
    {
        public Guid RangeLaneReservationID { get; set; }
        public int LaneNumber { get; set; }
        public DateTime ReservationDateTime { get; set; }
        public bool Active { get; set; }

        public override string ToString()
        {
            // ReservationDateTime is not written, and Active and the base text are separated only
            // by a space.
            return string.Format("RangeLaneReservationID:{0:D}; LaneNumber:{1}; Active:{2} {3}",
                RangeLaneReservationID,
                LaneNumber,
                Active,
                base.ToString());
        }
    }
}
