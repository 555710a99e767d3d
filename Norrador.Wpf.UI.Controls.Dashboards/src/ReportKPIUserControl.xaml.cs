/*
 * Extends the KPI base with a settable pane header text and key for report KPI views; both are
 * plain auto-properties without change notification, and each subclass still supplies the view
 * model.
 */
using System.Windows;
using System.Windows.Controls;
using VALSAVEX.Common.Infrastructure.Controls.Dashboards;

namespace Norrador.Wpf.UI.Controls.Dashboards
{
    /// <summary>
    /// Base class for Controls that exist in DashboardBuilder
    /// </summary>
    public abstract class ReportKPIUserControl : KPIUserControl, IReportKPIControl
    {
        #region Members

        /// <summary>
        /// Get or set the property for header text.
        /// </summary>
        public string PaneHeaderText
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the property for key.
        /// </summary>
        public string Key
        {
            get;
            set;
        }
        #endregion

        #region CTOR.

        protected ReportKPIUserControl()
        {
        }
        #endregion

    }
}
