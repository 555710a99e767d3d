namespace Axis.Shared.Common.Enums
{
    /// <summary>
    /// Unlike the Only variants, the first five patterns repeat without being limited to a selected
    /// hour, day or weekday; zero means no schedule has been chosen.
    /// </summary>
    public enum RecurrencePatternEnum
    {
        /// <summary>
        /// Recurring schedule has not been selected.
        /// </summary>
        NotSpecified = 0,
        /// <summary>
        /// Minutes only recurrence pattern.
        /// </summary>
        Minutely = 1,
        /// <summary>
        /// Hourly only recurrence pattern.
        /// </summary>
        Hourly = 2,
        /// <summary>
        /// Interval force task items at 1:00 AM only option.
        /// </summary>
        Daily = 3,
        /// <summary>
        /// Days of the week recurrence pattern for Daily Pattern type.
        /// </summary>
        Weekly = 4,
        /// <summary>
        /// Pattern of dates within months, minutes and hours are ignored.
        /// </summary>
        Monthly = 5,
        /// <summary>
        /// Options such as only hourly, i.e: minutes are considered a constant.
        /// </summary>
        OnlyMinutely = 6,
        /// <summary>
        /// Option to give a job minutes recurrence, but only during the selected hour.
        /// </summary>
        OnlyHourly = 7,
        /// <summary>
        /// Option to give a job minutes and hourly recurrence, but only during the selected day.
        /// </summary>
        OnlyDaily = 8,
        /// <summary>
        /// Option to give a pattern of time based within the selected week day.
        /// </summary>
        OnlyWeekly = 9,
        /// <summary>
        /// Option to give a pattern based on day of month, so it will run the job only that day.
        /// </summary>
        OnlyMonthly = 10
    }
}
