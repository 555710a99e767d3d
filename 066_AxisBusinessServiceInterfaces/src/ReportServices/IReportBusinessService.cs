namespace AxisBusinessService.Interfaces.ReportServices
{
    /// <summary>
    /// The report data behind the report view models.
    /// </summary>
    public interface IReportBusinessService
    {
    }
}
