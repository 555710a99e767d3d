/*
 * Stores a range's lane count, optional session length, and an open and close TimeSpan for each
 * weekday. GetOpenCloseTimes picks today's pair from the machine clock, so its result depends on
 * when it is called and on the local time zone. All fourteen time properties default to zero until
 * set.
 */
using System;

namespace AxisBusinessService.Model.Range
{
    public class RangeInformationModel
    {
        /// <summary>
        /// Nullable, so a range can have no fixed session length, which is distinct from zero
        /// minutes.
        /// </summary>
        public int? SessionMinutes { get; set; }

        public int LaneCount { get; set; }
     
        public TimeSpan MondayOpen { get; set; }

        public TimeSpan MondayClose { get; set; }

        public TimeSpan TuesdayOpen { get; set; }

        public TimeSpan TuesdayClose { get; set; }

        public TimeSpan WednesdayOpen { get; set; }

        public TimeSpan WednesdayClose { get; set; }

        public TimeSpan ThursdayOpen { get; set; }

        public TimeSpan ThursdayClose { get; set; }

        public TimeSpan FridayOpen { get; set; }

        public TimeSpan FridayClose { get; set; }

        public TimeSpan SaturdayOpen { get; set; }

        public TimeSpan SaturdayClose { get; set; }

        public TimeSpan SundayOpen { get; set; }

        public TimeSpan SundayClose { get; set; }

        /// <summary>
        /// Returns Item1 as today's open time and Item2 as today's close time. For example, on a
        /// Wednesday with WednesdayOpen 09:00 and WednesdayClose 21:00 it returns (09:00, 21:00).
        /// </summary>
        public Tuple<TimeSpan, TimeSpan> GetOpenCloseTimes()
        {
            // Uses local time, so near midnight the chosen day follows the server or client clock,
            // not the range's own time zone.
            switch(DateTime.Now.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return new Tuple<TimeSpan, TimeSpan>(MondayOpen, MondayClose);
                case DayOfWeek.Tuesday:
                    return new Tuple<TimeSpan, TimeSpan>(TuesdayOpen, TuesdayClose);
                case DayOfWeek.Wednesday:
                    return new Tuple<TimeSpan, TimeSpan>(WednesdayOpen, WednesdayClose);
                case DayOfWeek.Thursday:
                    return new Tuple<TimeSpan, TimeSpan>(ThursdayOpen, ThursdayClose);
                case DayOfWeek.Friday:
                    return new Tuple<TimeSpan, TimeSpan>(FridayOpen, FridayClose);
                case DayOfWeek.Saturday:
                    return new Tuple<TimeSpan, TimeSpan>(SaturdayOpen, SaturdayClose);
                case DayOfWeek.Sunday:
                    return new Tuple<TimeSpan, TimeSpan>(SundayOpen, SundayClose);
                // Reached only for a DayOfWeek value outside the seven named members, such as an
                // out-of-range cast. It returns two zero TimeSpans.
                default:
                    return new Tuple<TimeSpan, TimeSpan>(new TimeSpan(), new TimeSpan());
            }
        }
    }
}
