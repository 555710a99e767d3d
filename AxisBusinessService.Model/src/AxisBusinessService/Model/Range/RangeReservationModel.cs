/*
 * One lane reservation: lane, reservation id, reserved timestamp, customer name and optional
 * duration.
 */
using System;

namespace AxisBusinessService.Model.Range
{
    public class RangeReservationModel
    {
        public int LaneNumber { get; set; }

        public long RangeLaneReservationID { get; set; }

        public DateTime RSVDTStamp { get; set; }

        public string CustomerFirstName { get; set; }

        public string CustomerLastName { get; set; }

        /// <summary>
        /// Nullable, so a reservation can have no set duration.
        /// </summary>
        public int? RangeDuration { get; set; }
    }
}
