/*
 * Grid control-panel item holding one XAML-defined button; the constructor only loads the markup.
 */
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Axis.WPF.Common.Controls.Grids.GroupPanelItems
{
    public partial class FilterToggle : ControlPanelItem
    {
        public FilterToggle()
        {
            InitializeComponent();
        }
    }
}
