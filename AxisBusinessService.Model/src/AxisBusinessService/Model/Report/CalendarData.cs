namespace AxisBusinessService.Model.Report
{
    /// <summary>
    /// Holds 13 slots, allocated empty; the sales report fills indexes 0 (the month a year before
    /// the report date) to 12 (the report date's month).
    /// </summary>
    public class CalendarData<T>
    {
        public T[] Months { get; set; }
        public T Y1 { get; set; }
        public T YTD { get; set; }

        public CalendarData()
        {
            Months = new T[13];
        }
    }
}
