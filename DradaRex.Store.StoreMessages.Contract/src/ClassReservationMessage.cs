/*
 * Outbound message linking a customer to a class definition by their Guids, with an optional
 * check-in time.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class ClassReservationMessage : AxisStoreDistributableOutboundMessage
    {
        public Guid ClassReservationID { get; set; }
        public Guid ClassDefinitionID { get; set; }
        public Guid CustomerID { get; set; }
        public DateTime? StudentCheckedInTime { get; set; }
        public bool Active { get; set; }
        public int? OriginatingStoreId { get; set; }

        /// <summary>
        /// All three IDs use D format. Active, the check-in time and OriginatingStoreId are not
        /// part of the text.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "ClassReservationID:{0:D}; ClassDefinitionID:{1:D}; CustomerID:{2:D}; {3}", 
                ClassReservationID,
                ClassDefinitionID,
                CustomerID,
                base.ToString());
        }
    }
}
