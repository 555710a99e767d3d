/*
 * Wraps a 64-bit integer as a report parameter whose value is fixed at construction.
 */
using AxisReports.Interfaces;
namespace AxisReports.Model.GeneralParameters
{
    public class IntegerReportParameter : IAxisReportParameter
    {
        public long Value { get; private set; }

        public IntegerReportParameter(long val)
        {
            Value = val;
        }
    }
}
