/*
 * Shows a product search window filtered by minimum and maximum values and returns a
 * ProductSearchMinMaxResponse built by its view model. The view model lives in DataContext, so the
 * ViewModel property and the window's bindings share one object. Submit and close buttons run the
 * matching view model command and then close the window. Closing runs OnClosed, which hands the
 * response to callbacks added through Show, while ShowDialog reads the response itself after
 * base.ShowDialog returns.
 */
using Axis.Shared.Common.Helpers;
using Axis.WPF.Common.Dialogs.ViewModels;
using Axis.WPF.Common.Interfaces.ViewModels;
using Axis.WPF.Common.Interfaces.Views;
using AxisBusinessService.Model.Product;
using AxisCommonModel.Interfaces;
using VALSAVEX.Common.Infrastructure.Converters;
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Axis.WPF.Common.Dialogs
{
    /// <summary>
    /// This is a dialog for searching products using the min max as the filter
    /// </summary>
    [Export(typeof(IDialogView<ProductSearchRequestModel, ProductSearchMinMaxResponse>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ProductSearchMinMaxDialog : RadWindow, IDialogView<ProductSearchRequestModel, ProductSearchMinMaxResponse>
    {
        /// <summary>
        /// Private event handler to hold the close argument
        /// </summary>
        private event Action<ProductSearchMinMaxResponse> OnClose;

        public IDialogViewModel<ProductSearchRequestModel, ProductSearchMinMaxResponse> ViewModel
        {
            // Returns null when DataContext holds anything other than this view model type.
            get { return this.DataContext as IDialogViewModel<ProductSearchRequestModel, ProductSearchMinMaxResponse>; }
            set { this.DataContext = value; }
        }

        /// <summary>
        /// Getter to return the ViewModel as its specific instance VS simply the generic instance
        /// </summary>
        public ProductSearchMinMaxDialogViewModel ProductSearchViewModel => ViewModel as ProductSearchMinMaxDialogViewModel;

        [ImportingConstructor]
        public ProductSearchMinMaxDialog(IDialogViewModel<ProductSearchRequestModel, ProductSearchMinMaxResponse> viewModel)
        {
            InitializeComponent();

            // Application.Current must exist when this is built, since its main window becomes the
            // owner.
            Owner = Application.Current.MainWindow;

            //Finds the text box in the Grid and focuses it when it loads
            this.Loaded += ProductSearchDialog_Loaded;
            // Runs on every grid data load, not just once, so the header binding is set again each
            // time.
            Grid.DataLoaded += Grid_DataLoaded;

            this.ViewModel = viewModel;
        }

        private void ProductSearchDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // ChildrenOfType searches the grid's visual tree by name; when no SearchBox is
            // present, focus is left alone.
            var txtSearch = Grid.ChildrenOfType<TextBox>().FirstOrDefault(x => x.Name == "SearchBox");

            if (txtSearch != null)
            {
                txtSearch.Focus();
            }
        }
        private void Grid_DataLoaded(object sender, EventArgs e)
        {
            // The column is keyed by the name PropertyHelper yields for ISelected.IsSelected; a
            // missing column, header element or check box ends the handler with nothing bound.
            var col = Grid.Columns[PropertyHelper<ISelected>.GetPropertyName(x => x.IsSelected)];
            if (col != null)
            {
                var header = col.Header as FrameworkElement;

                if (header == null)
                    return;

                var checkBox = header.FindChildByType<CheckBox>();
                if (checkBox == null)
                    return;

                var binding = new Binding("ViewModel.CanCheckAll");
                binding.RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ProductSearchMinMaxDialog), 1);
                binding.Converter = new BooleanToVisibilityConverter();
                checkBox.SetBinding(VisibilityProperty, binding);

            }
        }

        private void Submit(object sender, RoutedEventArgs e)
        {
            // The command runs first, so whatever it changes is in place when OnClosed asks for
            // the response.
            ViewModel.SubmitCommand.Execute(null);
            this.Close();
        }

        private void Close(object sender, RoutedEventArgs e)
        {
            ViewModel.CloseCommand.Execute(null);
            this.Close();
        }

        protected override void OnClosed()
        {
            // Every way of closing ends here; when only ShowDialog was used, no callback is
            // registered and nothing is invoked.
            OnClose?.Invoke(ProductSearchViewModel.GetResponse());
            base.OnClosed();
        }

        public ProductSearchMinMaxResponse ShowDialog(ProductSearchRequestModel request)
        {
            ViewModel.Request = request;
            base.ShowDialog();
            return ViewModel.GetResponse();
        }

        public void Show(ProductSearchRequestModel request, Action<ProductSearchMinMaxResponse> onClose)
        {
            ViewModel.Request = request;
            // Each call adds another callback, and all of them run on close.
            OnClose += onClose;
            base.Show();
        }
    }
}
