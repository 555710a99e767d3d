namespace AxisBusinessService.Interfaces.ReportServices
{
    /// <summary>
    /// The vendor reorder report.
    /// </summary>
    public interface IVendorReorderReportBusinessService
    {
    }
}
