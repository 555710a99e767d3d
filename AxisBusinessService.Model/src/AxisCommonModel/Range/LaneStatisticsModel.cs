/*
 * Holds one lane visit and derives display columns from its check-in, lane start, lane stop and
 * check-out times. The date, day and hour columns all come from CheckInTime. The four minute
 * counts are whole-minute differences between pairs of these times, and each one returns 0 when a
 * time it needs is missing. The minute columns and ClientCount carry an Average aggregate, and
 * RangeType carries the footer label.
 */
using System;
using AxisCommonModel.Attributes;
using AxisCommonModel.Range;
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.Range
{
    public class LaneStatisticsModel
    {
        [Display(Name = "Date", Description = "Date of Check In Time")]
        [ColumnGeneration(AggregateType = "Count")]
        public string LaneDate { get { return this.CheckInTime.ToShortDateString(); } }

        /// <summary>
        /// Gives the English day name from the DayOfWeek enum, e.g. "Saturday", whatever the
        /// culture.
        /// </summary>
        [Display(Name = "Day", Description = "Day of Check In Time")]
        public string LaneDay { get { return this.CheckInTime.DayOfWeek.ToString();} }

        /// <summary>
        /// Cuts the time down to the hour in 24-hour form, e.g. a 14:37 check-in gives "14:00".
        /// </summary>
        [Display(Name = "Hour", Description = "Hour of Check In Time")]
        public string LaneHour { get { return this.CheckInTime.ToString("HH:00"); } }

        /// <summary>
        /// Nullable, so a visit may have no lane number.
        /// </summary>
        [Display(Name = "Lane #", Description = "Lane Number")]
        public int? LaneNumber { get; set; }

        [Display(Name = "Type", Description = "Range Type")]
        [ColumnGeneration(FooterText = "Averages")]
        public string RangeType { get; set; }

        [Display(Name = "Checked In", Description = "Check In Time of Lane")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime CheckInTime { get; set; }

        [Display(Name = "On Lane", Description = "Start Time on Lane")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime? StartTime { get; set; }

        [Display(Name = "Off Lane", Description = "End Time of Lane")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime? StopTime { get; set; }

        [Display(Name = "Checked Out", Description = "Check Out Time of Lane")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime? CheckOutTime { get; set; }

        [Display(Name = "In Store", Description = "Total Minutes from Check In to Check Out")]
        [ColumnGeneration(AggregateType = "Average")]
        public int FacilityMinutes
        {
            // Without a check-out time this returns 0 instead of null, so the row still yields a
            // number.
            get
            {
                if (CheckOutTime.HasValue)
                {
                    var time = CheckOutTime.Value - CheckInTime;
                    // Whole minutes with seconds dropped: a span of 1 day 2 h 5 min 50 s gives
                    // 1565. A negative span gives negative minutes.
                    return (int)time.TotalMinutes;
                }
                return 0;
            }
        }

        [Display(Name = "Wait Time", Description = "Minutes Waited to Go on Lane from Check in Time")]
        [ColumnGeneration(AggregateType = "Average")]
        public int WaitMinutes
        {
            get
            {
                // Minutes from check-in to going on the lane. E.g. a check-in at 10:05:30 and a
                // start at 10:20:10 give 14, because the leftover 40 seconds are dropped.
                if (StartTime.HasValue)
                {
                    var time = StartTime.Value - CheckInTime;
                    return (int)time.TotalMinutes;
                }
                return 0;
            }
        }

        [Display(Name = "On Range", Description = "Minutes on Range")]
        [ColumnGeneration(AggregateType = "Average")]
        public int RangeMinutes
        {
            // Needs both StopTime and StartTime and returns 0 if either is missing, e.g. a start
            // at 11:00 and a stop at 12:30 give 90.
            get
            {
                if (StopTime.HasValue)
                {
                    if (StartTime.HasValue)
                    {
                        var time = StopTime.Value - StartTime.Value;
                        return (int)time.TotalMinutes;
                    }
                }
                return 0;
            }
        }

        [Display(Name = "Delay", Description = "Minutes from Leaving Lane to Checking Out")]
        [ColumnGeneration(AggregateType = "Average")]
        public int DelayMinutes
        {
            // Minutes between leaving the lane and checking out. The result is 0 unless both
            // StopTime and CheckOutTime are set.
            get
            {
                if (StopTime.HasValue)
                {
                    if (CheckOutTime.HasValue)
                    {
                        var time = CheckOutTime.Value - StopTime.Value;
                        return (int)time.TotalMinutes;
                    }
                }
                return 0;
            }
        }

        [Display(Name = "Shooters", Description = "Number of People on Range")]
        [ColumnGeneration(AggregateType = "Average")]
        public int ClientCount { get; set; }
    }
}
