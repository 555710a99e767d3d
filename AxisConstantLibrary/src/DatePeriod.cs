/*
 * Display labels for reporting date ranges.
 */
namespace AxisConstantLibrary
{
    public static class DatePeriod
    {
        public const string PriorYear = "Prior Year";
        public const string PriorMonth = "Prior Month";
        public const string YearToDate = "Year to Date";
        public const string MonthToDate = "Month to Date";
        public const string PriorYearMonthToDate = "Prior Year Month to Date";
        /// <summary>
        /// The constant names say Last but the labels read Trailing, so match on the string value,
        /// not the member name.
        /// </summary>
        public const string LastSixMonths = "Trailing 6 Months";
        public const string LastTwelveMonths = "Trailing 12 Months";
    }
}
