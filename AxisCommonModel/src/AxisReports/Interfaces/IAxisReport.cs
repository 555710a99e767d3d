/*
 * Report contract with one setup method taking any number of parameters, including none.
 */
namespace AxisReports.Interfaces
{
    public interface IAxisReport
    {
        void ConfigureDataSource( params IAxisReportParameter[] reportParameter);
    }
}
