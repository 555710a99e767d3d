/*
 * Reserves a lane at a date and time, identifying the lane by number within a company and store.
 */
using System;

namespace UIModels.DataSync
{
    public class RangeLaneReservationMessageRequest
    {
        public Guid RangeLaneReservationID { get; set; }
        public int CompanyID { get; set; }
        public int StoreID { get; set; }
        public int LaneNumber { get; set; }
        public DateTime ReservationDateTime { get; set; }
        public bool Active { get; set; }
    }
}
