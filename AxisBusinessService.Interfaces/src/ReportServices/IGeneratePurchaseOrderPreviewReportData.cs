using System.Collections.Generic;
using AxisBusinessService.Model.Report;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.ReportServices
{
    /// <summary>
    /// Builds the rows of the purchase order report.
    /// </summary>
    public interface IGeneratePurchaseOrderPreviewReportData
    {
        /// <summary>
        /// One report line per active order line, with the vendor, company and store details.
        /// </summary>
        IEnumerable<POReportLineItem> GenerateReportData(PurchaseOrder purchaseOrder);
    }
}
