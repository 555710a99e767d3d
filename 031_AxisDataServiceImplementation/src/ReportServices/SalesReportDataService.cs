using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.ReportServices;

namespace AxisDataService.Implementation.ReportServices
{
    /// <summary>
    /// NonShared gives each importer its own instance instead of one shared across the container.
    /// </summary>
    [Export(typeof(ISalesReportDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SalesReportDataService : DataServiceBase, ISalesReportDataService
    {
    }
}
