/*
 * Builds six-field cron strings in the order seconds, minutes, hours, day of month, month and day
 * of week, for minutely, hourly, daily, weekly and monthly recurrences. Each public method turns
 * its inputs into field strings and passes them to FormatCron, which fills the remaining fields
 * with defaults and makes sure only one day field is set.
 */
namespace AxisBusinessService.Implementation.SchedulerServices
{
    using System.ComponentModel.Composition;
    using System;
    using Interfaces.SchedulerServices;

    [Export(typeof(ICronSchedulerBusinessService))]
    public class CronSchedulerBusinessService : ICronSchedulerBusinessService
    {
        /// <summary>
        /// Placeholders are seconds, minutes, hours, day of month, month and day of week.
        /// </summary>
        public const string CronFormat = "{0} {1} {2} {3} {4} {5}";

        public string GenerateMinutelySchedule(int minuteInterval, int startOn = 0)
        {
            // Start and step: startOn 5 with minuteInterval 15 gives "0 5/15 * * * ?".
            string minutes = $"{startOn}/{minuteInterval}";                        
            return FormatCron(seconds: "0", minutes: minutes);
        }

        public string GenerateHourlySchedule(int hourlyOnMinuteInterval)
        {           
            // Runs once an hour at the given minute, so 30 gives "0 30 * * * ?".
            return FormatCron(seconds: 0.ToString(), minutes: hourlyOnMinuteInterval.ToString());
        }

        public string GenerateDailySchedule(DateTime dailyTime)
        {
            string seconds = dailyTime.Second.ToString();
            string minutes = dailyTime.Minute.ToString();
            string hours = dailyTime.Hour.ToString();
            // The date part of dailyTime is ignored, so 14:05:00 gives "0 5 14 * * ?".
            return FormatCron(seconds, minutes, hours);
        }

        public string GenerateWeeklySchedule(DateTime weeklyTime, bool isSunday, bool isMonday, bool isTuesday, bool isWednesday,
            bool isThursday, bool isFriday, bool isSaturday)
        {
            string seconds = weeklyTime.Second.ToString();
            string minutes = weeklyTime.Minute.ToString();
            string hours = weeklyTime.Hour.ToString();

            // Only the Saturday entry lacks a trailing comma, and TrimEnd removes any last comma,
            // so Monday and Friday give "MON,FRI".
            string weekdays = string.Concat(isSunday ? "SUN," : "",
                                            isMonday ? "MON," : "",
                                            isTuesday ? "TUE," : "",
                                            isWednesday ? "WED," : "",
                                            isThursday ? "THU," : "",
                                            isFriday ? "FRI," : "",
                                            isSaturday ? "SAT" : "");
            weekdays = weekdays.TrimEnd(',');

            // With no day chosen, weekdays is empty and no valid expression can be built.
            if (weekdays.Length == 0)
            {
                throw new ArgumentException("At least one day of the week must be chosen.");
            }
            // FormatCron turns the day of month into "?", so 09:00:00 on Monday and Friday gives
            // "0 0 9 ? * MON,FRI".
            return FormatCron(seconds, minutes, hours, dayOfWeek: weekdays);
        }

        public string GenerateMonthlySchedule(DateTime monthlyTime, int dayOfMonth )
        {
            string seconds = monthlyTime.Second.ToString();
            string minutes = monthlyTime.Minute.ToString();
            string hours = monthlyTime.Hour.ToString();

            // dayOfMonth goes straight into its field, so day 15 at 08:00:00 gives "0 0 8 15 * ?".
            return FormatCron( 
                seconds, 
                minutes, 
                hours,  
                daysOfMonth: dayOfMonth.ToString());
        }

        private string FormatCron(string seconds = "*", string minutes = "*", string hours = "*",
            string daysOfMonth = "*", string month = "*", string dayOfWeek = "?")
        {
            // When a day of week is set and the day of month is left at "*", the day of month
            // becomes "?"; if both are given explicitly, both are kept.
            if ( dayOfWeek != "?" && daysOfMonth == "*" )
            {
                daysOfMonth = "?";
            }
            return string.Format(CronFormat, seconds, minutes, hours, daysOfMonth, month, dayOfWeek);
        }
    }
}
