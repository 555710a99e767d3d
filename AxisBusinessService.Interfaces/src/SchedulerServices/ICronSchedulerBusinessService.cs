/*
 * Produces cron expression strings for minutely, hourly, daily, weekly and monthly schedules from
 * intervals, times of day and day selections.
 */
using System;

namespace AxisBusinessService.Interfaces.SchedulerServices
{
    /// <summary>
    /// Builds and reads the cron expressions of the scheduled services.
    /// </summary>
    public interface ICronSchedulerBusinessService
    {
        /// <summary>
        /// startOn defaults to 0, so callers may pass only the interval.
        /// </summary>
        string GenerateMinutelySchedule(int minuteInterval, int startOn = 0);

        string GenerateHourlySchedule(int hourlyOnMinuteInterval);

        string GenerateDailySchedule(DateTime dailyTime);

        /// <summary>
        /// Takes one flag per weekday to select the days, along with the time.
        /// </summary>
        string GenerateWeeklySchedule(DateTime weeklyTime, bool isSunday, bool isMonday, bool isTuesday, bool isWednesday, bool isThursday, bool isFriday, bool isSaturday);

        /// <summary>
        /// Takes the day of the month as an int, along with the time.
        /// </summary>
        string GenerateMonthlySchedule(DateTime monthlyTime, int dayOfMonth);
    }
}
