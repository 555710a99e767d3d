/*
 * Lets a dashboard control expose the KPI view model it displays, read-only.
 */
namespace VALSAVEX.Common.Infrastructure.Controls.Dashboards
{
  public interface IKPIUserControl
  {
      IKPIViewModel KPIViewModel { get; }
  }
}
