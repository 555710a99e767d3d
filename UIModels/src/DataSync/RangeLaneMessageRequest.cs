/*
 * One range lane: number, name, open and reservable flags, last cleaning time and an optional bay.
 */
using System;

namespace UIModels.DataSync
{
    public class RangeLaneMessageRequest
    {
        public bool Active { get; set; }
        public int LaneNumber { get; set; }
        public bool LaneOpened { get; set; }
        public bool LaneReservable { get; set; }
        public string LaneName { get; set; }
        public DateTime LastCleaned { get; set; }
        /// <summary>
        /// Null leaves the lane without a bay reference.
        /// </summary>
        public Guid? RangeBayID { get; set; }
    }
}
