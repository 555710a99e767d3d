/*
 * MEF-exported vendor picker view, with a new instance for each import, whose DataContext is a
 * SelectVendorViewModel. Once the view is loaded, it moves keyboard focus into the grid's search
 * box.
 */
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace VALSAVEX.Common.Infrastructure.Dialogs
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class SelectVendorView : UserControl
    {
        public SelectVendorView()
        {
            InitializeComponent();
            Loaded += AxisGridLoaded;
        }

        public SelectVendorViewModel ViewModel
        {
            get { return DataContext as SelectVendorViewModel; }
            set { DataContext = value; }
        }

        private void AxisGridLoaded(object e, RoutedEventArgs arg)
        {
            // Finds the box by name among the grid's descendant TextBoxes. If none is named
            // SearchBox, focus stays where it was.
            TextBox searchBox = AxisGrid.ChildrenOfType<TextBox>().FirstOrDefault(x => x.Name == "SearchBox");
            if (searchBox != null)
                searchBox.Focus();
        }
    }
}
