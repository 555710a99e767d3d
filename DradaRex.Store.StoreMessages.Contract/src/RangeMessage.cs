/*
 * Outbound messages for a range. RangeMessage holds its contact details, weekly hours, booking
 * settings and prices. RangeLaneMessage holds one lane, optionally placed in a bay by RangeBayID.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class RangeLaneMessage : AxisStoreOutboundMessage
    {
        public int LaneNumber { get; set; }
        public bool LaneOpened { get; set; }
        public bool LaneReservable { get; set; }
        public string LaneName { get; set; }
        public DateTime LastCleaned { get; set; }
        /// <summary>
        /// Nullable. When null, the {0:D} slot in ToString comes out empty, since string.Format
        /// writes null arguments as empty text.
        /// </summary>
        public Guid? RangeBayID { get; set; }
        public bool Active { get; set; }

        /// <summary>
        /// LastCleaned, LaneOpened and LaneReservable are left out of the text, and a space alone
        /// separates Active from the base text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("RangeBayID:{0:D}; LaneNumber:{1}; LaneName:{2}; Active:{3} {4}",
                RangeBayID,
                LaneNumber,
                LaneName,
                Active,
                base.ToString());
        }
    }

    public class RangeMessage : AxisStoreOutboundMessage
    {
        public string RangeName { get; set; }
        public string RangeAddress { get; set; }
        public string RangeCity { get; set; }
        public string RangeState { get; set; }
        public string RangeZip { get; set; }
        public string RangePhone { get; set; }
        public int? LaneCount { get; set; }
        /// <summary>
        /// Each day has a nullable open and close time, plus a separate Closed flag further down.
        /// Nothing in this type keeps those values consistent with each other.
        /// </summary>
        public TimeSpan? SundayOpen { get; set; }
        public TimeSpan? SundayClose { get; set; }
        public TimeSpan? MondayOpen { get; set; }
        public TimeSpan? MondayClose { get; set; }
        public TimeSpan? TuesdayOpen { get; set; }
        public TimeSpan? TuesdayClose { get; set; }
        public TimeSpan? WednesdayOpen { get; set; }
        public TimeSpan? WednesdayClose { get; set; }
        public TimeSpan? ThursdayOpen { get; set; }
        public TimeSpan? ThursdayClose { get; set; }
        public TimeSpan? FridayOpen { get; set; }
        public TimeSpan? FridayClose { get; set; }
        public TimeSpan? SaturdayOpen { get; set; }
        public TimeSpan? SaturdayClose { get; set; }
        public bool ClosedSunday { get; set; }
        public bool ClosedMonday {get; set; }
        public bool ClosedTuesday { get; set; }
        public bool ClosedWednesday { get; set; }
        public bool ClosedThursday { get; set; }
        public bool ClosedFriday { get; set; }
        public bool ClosedSaturday { get; set; }
        /// <summary>
        /// SessionMinutes, AdvanceDays and ReservationPrice are nullable, while
        /// OnlineBookingThreshold and WebPrice read 0 when unset.
        /// </summary>
        public int? SessionMinutes { get; set; }
        public int? AdvanceDays { get; set; }
        public int OnlineBookingThreshold { get; set; }
        public decimal? ReservationPrice { get; set; }
        public decimal WebPrice { get; set; }
        public bool Active { get; set; }
        
        public override string ToString()
        {
            // Writes only the name and Active. For example, "North" and true give
            // "RangeName:North; Active:True " followed by the base text.
            return string.Format("RangeName:{0}; Active:{1} {2}",
                RangeName,
                Active,
                base.ToString());
        }
    }
}
