using AxisBaseDataService.Interfaces;

namespace AxisDataService.Interfaces.ReportServices
{
    /// <summary>
    /// Data service contract of SalesReportDataService.
    /// </summary>
    public interface ISalesReportDataService : IDataService, IDataServiceInitialize
    {
    }
}
