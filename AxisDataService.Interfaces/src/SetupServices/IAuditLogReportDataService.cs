using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using UIModels.Setup;

namespace AxisDataService.Interfaces.SetupServices
{
    /// <summary>
    /// Data service contract of AuditLogReportDataService: PCI audit log report.
    /// </summary>
    public interface IAuditLogReportDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Both dates are inclusive, by whole day. For example, passing the 5th to the 5th covers
        /// 00:00 through the end of the 5th, whatever time parts were passed in.
        /// </summary>
        IEnumerable<PciAuditLogReportUIModel> GetPciAuditLogReport(DateTime startDate, DateTime endDate);

        /// <summary>
        /// The store's change audit rows, both dates inclusive by whole day, as the PCI report.
        /// </summary>
        IEnumerable<SystemAuditLogReportUIModel> GetSystemAuditLogReport(DateTime startDate, DateTime endDate);
    }
}
