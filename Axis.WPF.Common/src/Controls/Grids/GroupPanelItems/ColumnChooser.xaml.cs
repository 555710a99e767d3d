/*
 * Code-behind for a Telerik grid control-panel item; the constructor only loads the XAML-defined
 * content.
 */
namespace Axis.WPF.Common.Controls.Grids.GroupPanelItems
{
    using Telerik.Windows.Controls.GridView;

    /// <summary>
    /// Interaction logic for ColumnChooser.xaml
    /// </summary>
    public partial class ColumnChooser : ControlPanelItem
    {
        public ColumnChooser()
        {
            InitializeComponent();
        }
    }
}
