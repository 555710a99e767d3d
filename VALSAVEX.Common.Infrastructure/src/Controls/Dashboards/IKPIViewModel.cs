/*
 * Common contract for dashboard KPI view models: a busy flag, header, last-updated, information
 * and comparison texts, and a refresh method.
 */
namespace VALSAVEX.Common.Infrastructure.Controls.Dashboards
{
  public interface IKPIViewModel
  {
      bool IsBusy { get; }
      string HeaderText { get; }
      string LastUpdatedText { get; }
      string InformationMessage { get; }
      void RefreshData();
      string VsDifferenceMessage { get; }
  }
}
