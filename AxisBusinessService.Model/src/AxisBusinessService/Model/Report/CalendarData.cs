namespace AxisBusinessService.Model.Report
{
    /// <summary>
    /// Holds 13 slots, allocated empty. The use of the extra slot is not shown here.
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
