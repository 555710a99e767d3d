/*
 * Data-provider contract initialised from a params list of report parameters, which may be empty.
 */
namespace AxisReports.Interfaces
{
    public interface IAxisReportDataProvider
    {
        void Initialization(params IAxisReportParameter[] reportParameters);
    }
};
