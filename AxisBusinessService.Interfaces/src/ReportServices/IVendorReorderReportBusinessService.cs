/*
 * Declares a single report call that returns vendor reorder rows as a List.
 */
using System.Collections.Generic;
using AxisBusinessService.Model.Report;

namespace AxisBusinessService.Interfaces.ReportServices
{
    /// <summary>
    /// The vendor reorder report.
    /// </summary>
    public interface IVendorReorderReportBusinessService
    {
        /// <summary>
        /// vendorId is an int? and may be passed as null.
        /// </summary>
        List<VendorReorderModel> GetVendorReorderReport(int? vendorId);
    }
}
