using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Report;

namespace AxisDataService.Interfaces.ReportServices
{
    /// <summary>
    /// Data service contract of VendorReorderReportDataService: reorder report.
    /// </summary>
    public interface IVendorReorderReportDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Query data returning instances of VendorReorderModel that meet the requirements of the vendor reorder report
        /// :(inventory meets or falls below the min level) and selects those items for the specified vendor.
        /// </summary>
        /// <param name="vendorId">vendor id to use when querying</param>
        /// <returns>list of VendorReorderModels</returns>
        List<VendorReorderModel> GetVendorReorderReport(int? vendorId);
    }
}
