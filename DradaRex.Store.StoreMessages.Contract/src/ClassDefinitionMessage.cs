/*
 * Outbound message describing one class offering: its schedule, capacity, cost, location and
 * contact. It links to a class type by ClassTypeID, and ToString gives a short text summary.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class ClassDefinitionMessage : AxisStoreDistributableOutboundMessage
    {
        public Guid ClassDefinitionID { get; set; }
        public DateTime ClassDateTime { get; set; }
        public int MaxParticipants { get; set; }
        public DateTime LastReservation { get; set; }
        public string ClassTitle { get; set; }
        public string ClassDescription { get; set; }
        public decimal ClassCost { get; set; }
        public string ClassLocAddress { get; set; }
        public string ClassLocCity { get; set; }
        public string ClassLocState { get; set; }
        public string ClassLocZip { get; set; }
        public string ClassGoogleLink { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public Guid ClassTypeID { get; set; }
        public bool Active { get; set; }
        public int? OriginatingStoreId { get; set; }

        /// <summary>
        /// Writes the ID in D format (hyphen-separated hex digits in groups of 8-4-4-4-12), then
        /// the title, the description, and Active as True or False, followed by the base class's
        /// own text. Cost, dates and location are left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ClassDefinitionID:{0:D}; ClassTitle:{1}; ClassDescription:{2}; active:{3}; {4}",
                ClassDefinitionID,
                ClassTitle,
                ClassDescription,
                Active,
                base.ToString());
        }
    }
}
