/*
 * The grid the dialogs and the child-row templates use: a Telerik RadGridView that also says
 * whether it is the child grid of another grid's expanded row.
 */
using Telerik.Windows.Controls;

namespace Axis.WPF.Common.Controls.Grids
{
    public class AxisGrid : RadGridView
    {
        /// <summary>
        /// Set on the grids TelerikGridExtensions.AddChildGrid builds for a row's child rows.
        /// </summary>
        public bool IsChildGrid { get; set; }
    }
}
