// Stand-in for Itenso.TimePeriod.DateDiff from the TimePeriodLibrary.NET package: the elapsed
// time between two points, as its callers in this tree read it.
using System;

namespace Itenso.TimePeriod
{
    /// <summary>
    /// The time that passes from date1 to date2; negative when date2 is earlier.
    /// </summary>
    public class DateDiff
    {
        private readonly TimeSpan _difference;

        public DateDiff(DateTime date1, DateTime date2)
        {
            _difference = date2.Subtract(date1);
        }

        /// <summary>
        /// Whole minutes elapsed in all, not the minute part of the time of day: 90 minutes give 90.
        /// </summary>
        public int Minutes
        {
            get { return (int)_difference.TotalMinutes; }
        }
    }
}
