namespace AxisBusinessService.Interfaces.SetupServices
{
    /// <summary>
    /// The PCI and system audit log reports.
    /// </summary>
    public interface IAuditLogReportBusinessService
    {
    }
}
