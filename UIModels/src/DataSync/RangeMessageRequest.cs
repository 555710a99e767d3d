/*
 * Range settings: name, address and phone, lane count and accessible lanes, opening and closing
 * times for each weekday, per-day closed flags, session length, advance booking days and an online
 * booking threshold.
 */
using System;

namespace UIModels.DataSync
{
    public class RangeMessageRequest
    {
        public bool Active { get; set; }
        public string RangeName { get; set; }
        public string RangeAddress { get; set; }
        public string RangeCity { get; set; }
        public string RangeState { get; set; }
        public string RangeZip { get; set; }
        public string RangePhone { get; set; }
        public int? LaneCount { get; set; }
        /// <summary>
        /// Held as one string, not a list of lane numbers.
        /// </summary>
        public string AccessibleLanes { get; set; }
        /// <summary>
        /// Each weekday has a nullable open and close TimeSpan; either may be null independently.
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
        /// <summary>
        /// Closed flags sit apart from the hours above, and this class does not keep the two
        /// consistent.
        /// </summary>
        public bool ClosedSunday { get; set; }
        public bool ClosedMonday { get; set; }
        public bool ClosedTuesday { get; set; }
        public bool ClosedWednesday { get; set; }
        public bool ClosedThursday { get; set; }
        public bool ClosedFriday { get; set; }
        public bool ClosedSaturday { get; set; }
        /// <summary>
        /// Both limits are nullable and may be left unset.
        /// </summary>
        public int? SessionMinutes { get; set; }
        public int? AdvanceDays { get; set; }
        /// <summary>
        /// Plain int, so it reads 0 when unset.
        /// </summary>
        public int OnlineBookingThreshold { get; set; }
    }
}
