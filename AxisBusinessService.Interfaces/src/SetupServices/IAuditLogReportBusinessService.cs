using System;
using System.Collections.Generic;
using UIModels.Setup;

namespace AxisBusinessService.Interfaces.SetupServices
{
    /// <summary>
    /// The PCI and system audit log reports.
    /// </summary>
    public interface IAuditLogReportBusinessService
    {
        IEnumerable<PciAuditLogReportUIModel> GetPciAuditLogReport(DateTime startDate, DateTime endDate);

        IEnumerable<SystemAuditLogReportUIModel> GetSystemAuditLogReport(DateTime startDate, DateTime endDate);
    }
}
