/*
 * Code-behind for the attribute filter panel, with its data taken from the ViewModel dependency
 * property. Pressing Enter or Tab copies the box text to the view model, then pushes the trimmed
 * text into each attribute's DescriptorFilter and expands or collapses its tree node. Checkbox
 * clicks in both trees run the view model's selection-changed command. Nodes in the
 * selected-attributes tree expand as their headers load.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AxisCommonModel.Interfaces;
using VALSAVEX.Common.Infrastructure.Interfaces.InventoryManagement;
using Telerik.Windows.Controls;

namespace Axis.WPF.Common.Controls
{
    /// <summary>
    ///     Interaction logic for ProductAttributeFilters.xaml
    /// </summary>
    public partial class ProductAttributeFilters
    {
        #region Properties

        public IAttributeSelectorViewModel ViewModel
        {
            get { return (IAttributeSelectorViewModel) GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Defaults to null, and the handlers below dereference ViewModel without a check, so it
        /// must be bound before the user types or clicks.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(IAttributeSelectorViewModel), typeof(ProductAttributeFilters), new UIPropertyMetadata(null));

        #endregion

        private string _filterText;

        #region Constructor

        public ProductAttributeFilters()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        private void FilterTextBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Tab)
            {
                // The view model receives the untrimmed text, while FilterCollection applies a
                // trimmed copy to each attribute.
                ViewModel.FilterText = FilterTextBox.Text;
                FilterCollection();
            }
        }

        private void FilterCollection()
        {
            var filterText = (FilterTextBox.Text ?? "").Trim();
            this._filterText = filterText;
            foreach (var eachItem in ViewModel.Attributes)
            {
                eachItem.DescriptorFilter = this._filterText;
                // Nodes are found by AttributeName as the path. A node expands only when the
                // filter is not blank and still leaves visible descriptors, so a blank filter
                // collapses every node.
                AttributeTreeView.GetItemByPath(eachItem.AttributeName).IsExpanded = !string.IsNullOrWhiteSpace(_filterText) &&
                                                                                     eachItem.VisibleAttributeDescriptors.Any();
            }
        }

        private void CheckedToggled(object sender, RoutedEventArgs e)
        {
            // Both checkbox templates route Click here, so ticking a value in either tree runs the
            // same command, with a null parameter.
            ViewModel.SelectedChangedCommand.Execute(null);
        }

        private void ExpandByDefault(object sender, RoutedEventArgs e)
        {
            // Only the selected-attributes tree header uses this; it walks up from the TextBlock
            // to its RadTreeViewItem.
            var parent = (sender as FrameworkElement).ParentOfType<Telerik.Windows.Controls.RadTreeViewItem>();
            if (parent != null)
            {
                parent.IsExpanded = true;
            }
        }

        #endregion
    }
}
