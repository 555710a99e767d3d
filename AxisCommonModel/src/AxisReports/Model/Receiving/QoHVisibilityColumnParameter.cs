/*
 * A report parameter holding one boolean, fixed at construction, that controls whether the QoH
 * column is visible.
 */
using AxisReports.Interfaces;

namespace AxisReports.Model.Receiving
{
    public class QoHVisibilityColumnParameter : IAxisReportParameter
    {
        public bool Value { get; private set; }

        public QoHVisibilityColumnParameter(bool val)
        {
            Value = val;
        }
    }
}
