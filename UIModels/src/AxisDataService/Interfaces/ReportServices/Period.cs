using System;

namespace AxisDataService.Interfaces.ReportServices
{
    /// <summary>
    /// A reporting period, e.g. one quarter of the year under review; either end may be unset.
    /// </summary>
    public class Period
    {
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }
    }
}
