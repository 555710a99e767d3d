/*
 * Abstract base for dashboard KPI views: each subclass supplies the IKPIViewModel whose HeaderText
 * names its pane and whose RefreshData runs whenever the pane is shown.
 */
using VALSAVEX.Common.Infrastructure.Controls.Dashboards;
using System.Windows;
using System.Windows.Controls;

namespace Norrador.Wpf.UI.Controls.Dashboards
{
    /// <summary>
    /// Base class for Controls that exist in DashboardBuilder
    /// </summary>
    public abstract class KPIUserControl : UserControl, IKPIUserControl
    {
        #region Members

        /// <summary>
        /// Gets the view model of the KPI.
        /// </summary>
        public abstract IKPIViewModel KPIViewModel
        {
            get;
        }

        #endregion

        #region CTOR.

        protected KPIUserControl()
        {
        }

        #endregion

    }
}
