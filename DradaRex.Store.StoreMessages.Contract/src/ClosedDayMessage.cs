/*
 * Outbound message marking one date as a closed day, with an Active flag.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class ClosedDayMessage : AxisStoreOutboundMessage
    {
        public DateTime ClosedDate { get; set; }
        public bool Active { get; set; }
    }
}
