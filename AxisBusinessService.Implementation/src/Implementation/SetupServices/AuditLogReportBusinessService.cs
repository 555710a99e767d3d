/*
 * Serves PCI and system audit log reports for a date range by passing the dates to the audit log
 * report data service and returning its results unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.SetupServices;
using AxisDataService.Interfaces.SetupServices;
using UIModels.Setup;

namespace AxisBusinessService.Implementation.SetupServices
{
    [Export(typeof(IAuditLogReportBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AuditLogReportBusinessService : BusinessServiceBase, IAuditLogReportBusinessService
    {
        private IAuditLogReportDataService _auditLogReportDataService;
        /// <summary>
        /// Resolved on first use and cached in the field, so each instance resolves the data
        /// service at most once. Under the NonShared policy, every import gets its own instance and
        /// cache.
        /// </summary>
        public IAuditLogReportDataService AuditLogReportDataService => _auditLogReportDataService ??
                                                                       (_auditLogReportDataService =
                                                                           ResolveDataService<
                                                                               IAuditLogReportDataService>());

        public IEnumerable<PciAuditLogReportUIModel> GetPciAuditLogReport(DateTime startDate, DateTime endDate)
        {
            return AuditLogReportDataService.GetPciAuditLogReport(startDate, endDate);
        }

        public IEnumerable<SystemAuditLogReportUIModel> GetSystemAuditLogReport(DateTime startDate, DateTime endDate)
        {
            return AuditLogReportDataService.GetSystemAuditLogReport(startDate, endDate);
        }
    }
}
