namespace AxisBusinessService.Interfaces.ReportServices
{
    /// <summary>
    /// The twelve-month sales report.
    /// </summary>
    public interface ISalesReport
    {
    }
}
