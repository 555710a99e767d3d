/*
 * Date arithmetic for reports and weekly sales: starts and ends of days, weeks, months and years
 * relative to today, week ranges (weeks start on Sunday), and conversions of the vendor date forms
 * (yyyyMMdd numbers, dashed date strings) and of dates to display text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Axis.Shared.Common.Helpers
{
    public static class DateUtilities
    {
        /// <summary>
        /// Weeks run from Sunday through Saturday.
        /// </summary>
        public const DayOfWeek FirstDayOfWeekDay = DayOfWeek.Sunday;

        #region Relative to today

        public static DateTime StartOfToday
        {
            get { return DateTime.Today; }
        }

        /// <summary>
        /// The last millisecond of today.
        /// </summary>
        public static DateTime EndOfToday
        {
            get { return DateTime.Today.AddDays(1).AddMilliseconds(-1); }
        }

        /// <summary>
        /// The last millisecond of yesterday.
        /// </summary>
        public static DateTime EndOfYesterday
        {
            get { return DateTime.Today.AddMilliseconds(-1); }
        }

        public static DateTime StartOfCurrentMonth
        {
            get { return StartOfMonth(DateTime.Today); }
        }

        public static DateTime StartOfPriorMonth
        {
            get { return StartOfCurrentMonth.AddMonths(-1); }
        }

        /// <summary>
        /// The last millisecond of the prior month.
        /// </summary>
        public static DateTime EndOfPriorMonth
        {
            get { return StartOfCurrentMonth.AddMilliseconds(-1); }
        }

        #endregion

        #region Relative to a date

        public static DateTime StartOfMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        public static DateTime StartOfYear(DateTime date)
        {
            return new DateTime(date.Year, 1, 1);
        }

        /// <summary>
        /// The Sunday (midnight) of the week holding date.
        /// </summary>
        public static DateTime FirstDayOfWeek(DateTime date)
        {
            var offset = ((int)date.DayOfWeek - (int)FirstDayOfWeekDay + 7) % 7;
            return date.Date.AddDays(-offset);
        }

        /// <summary>
        /// The last millisecond of the Saturday of the week holding date.
        /// </summary>
        public static DateTime EndDayOfWeek(this DateTime date)
        {
            return FirstDayOfWeek(date).AddDays(7).AddMilliseconds(-1);
        }

        /// <summary>
        /// The end of the last full week before the week holding date.
        /// </summary>
        public static DateTime PreviousWeekEndDate(DateTime date)
        {
            return FirstDayOfWeek(date).AddMilliseconds(-1);
        }

        /// <summary>
        /// The start of the week weeks weeks before the week holding date.
        /// </summary>
        public static DateTime WeekStartDatePreviousByXWeeks(this DateTime date, int weeks)
        {
            return FirstDayOfWeek(date).AddDays(-7 * weeks);
        }

        /// <summary>
        /// Splits startDate..endDate into week ranges (start of week, end of week), the first
        /// starting at the week holding startDate and the last being the week holding endDate.
        /// </summary>
        public static List<Tuple<DateTime, DateTime>> SplitDateRangesByWeek(DateTime startDate, DateTime endDate)
        {
            var ranges = new List<Tuple<DateTime, DateTime>>();
            for (var weekStart = FirstDayOfWeek(startDate); weekStart <= endDate; weekStart = weekStart.AddDays(7))
            {
                ranges.Add(Tuple.Create(weekStart, EndDayOfWeek(weekStart)));
            }
            return ranges;
        }

        /// <summary>
        /// The start of each week from the week holding startDate up to endDate.
        /// </summary>
        public static IEnumerable<DateTime> GenerateWeekStartDates(this DateTime startDate, DateTime endDate)
        {
            for (var weekStart = FirstDayOfWeek(startDate); weekStart <= endDate; weekStart = weekStart.AddDays(7))
            {
                yield return weekStart;
            }
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Reads a date held as a yyyyMMdd number, e.g. 20240131; null for 0 or a number that is no
        /// date.
        /// </summary>
        public static DateTime? IntToDate(int date)
        {
            DateTime result;
            if (date > 0 && DateTime.TryParseExact(date.ToString(CultureInfo.InvariantCulture), "yyyyMMdd",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Reads a dashed date, yyyy-MM-dd or MM-dd-yyyy; null for blank text or text that is no
        /// date.
        /// </summary>
        public static DateTime? DateStringWithDashesToDateTime(string date)
        {
            DateTime result;
            if (!string.IsNullOrWhiteSpace(date) && DateTime.TryParseExact(date.Trim(), new[] { "yyyy-MM-dd", "MM-dd-yyyy" },
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// The date as MM/dd/yyyy; empty for null.
        /// </summary>
        public static string FormatDateMMDDYYYY(DateTime? date)
        {
            return date.HasValue ? date.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>
        /// The time of day as hh:mm AM/PM.
        /// </summary>
        public static string FormatTime(DateTime date)
        {
            return date.ToString("hh:mm tt", CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
