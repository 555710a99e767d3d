namespace VALSAVEX.Common.Infrastructure.Controls.Dashboards
{
  /// <summary>
  /// A KPI view built from a report: the text of its pane's header and the key it is known by.
  /// </summary>
  public interface IReportKPIControl : IKPIUserControl
  {
      string PaneHeaderText { get; set; }

      string Key { get; set; }
  }
}
