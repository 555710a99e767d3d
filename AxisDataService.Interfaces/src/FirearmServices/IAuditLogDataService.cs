using System.Collections.ObjectModel;

using AxisBusinessService.Model.Firearms;

namespace AxisDataService.Interfaces.FirearmServices
{
    /// <summary>
    /// Data service contract of AuditLogDataService: read Audit log.
    /// </summary>
    public interface IAuditLogDataService
    {
        ObservableCollection<AuditLogModel> GetAuditLogs();
    }
}
