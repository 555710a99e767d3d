/*
 * Shows a product search window where the user finishes by choosing a percent or an amount
 * adjustment, and returns the view model's ProductSearchAdjustmentResponse. The view model is kept
 * in DataContext, which the ViewModel property reads back and casts. Each button runs one view
 * model command and then closes the window. Closing runs OnClosed, so callbacks added by Show
 * receive the response, while ShowDialog reads it after base.ShowDialog returns.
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
    [Export(typeof(IDialogView<ProductSearchRequestModel, ProductSearchAdjustmentResponse>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ProductSearchAdjustmentDialog : RadWindow, IDialogView<ProductSearchRequestModel, ProductSearchAdjustmentResponse>
    {
        /// <summary>
        /// Private event handler to hold the close argument
        /// </summary>
        private event Action<ProductSearchAdjustmentResponse> OnClose;

        public IDialogViewModel<ProductSearchRequestModel, ProductSearchAdjustmentResponse> ViewModel
        {
            // Yields null whenever DataContext is not this view model type.
            get { return this.DataContext as IDialogViewModel<ProductSearchRequestModel, ProductSearchAdjustmentResponse>; }
            set { this.DataContext = value; }
        }

        /// <summary>
        /// Getter to return the ViewModel as its specific instance VS simply the generic instance
        /// </summary>
        public ProductSearchAdjustmentDialogViewModel ProductSearchViewModel => ViewModel as ProductSearchAdjustmentDialogViewModel;

        [ImportingConstructor]
        public ProductSearchAdjustmentDialog(IDialogViewModel<ProductSearchRequestModel, ProductSearchAdjustmentResponse> viewModel)
        {
            InitializeComponent();

            // Owner is the application's main window, so Application.Current must be set when MEF
            // builds the dialog.
            Owner = Application.Current.MainWindow;

            //Finds the text box in the Grid and focuses it when it loads
            this.Loaded += ProductSearchDialog_Loaded;
            Grid.DataLoaded += Grid_DataLoaded;

            this.ViewModel = viewModel;
        }

        private void ProductSearchDialog_Loaded(object sender, RoutedEventArgs e)
        {
            var txtSearch = Grid.ChildrenOfType<TextBox>().FirstOrDefault(x => x.Name == "SearchBox");

            // Focuses the SearchBox found in the grid's visual tree so typing goes straight into
            // the search, and does nothing if it is absent.
            txtSearch?.Focus();
        }
        private void Grid_DataLoaded(object sender, EventArgs e)
        {
            // The column is keyed by the name PropertyHelper yields for ISelected.IsSelected;
            // because the handler runs on each data load, the binding is set again every time.
            var col = Grid.Columns[PropertyHelper<ISelected>.GetPropertyName(x => x.IsSelected)];
            if (col == null) return;

            var header = col.Header as FrameworkElement;
            var checkBox = header?.FindChildByType<CheckBox>();
            if (checkBox == null) return;

            var binding = new Binding("ViewModel.CanCheckAll")
                          {
                              RelativeSource =
                                  new RelativeSource(
                                      RelativeSourceMode.FindAncestor,
                                      typeof (ProductSearchAdjustmentDialog), 1),
                              Converter = new BooleanToVisibilityConverter()
                          };
            checkBox.SetBinding(VisibilityProperty, binding);
        }

        private void ClickPercent(object sender, RoutedEventArgs e)
        {
            // Goes through ProductSearchViewModel, the cast to
            // ProductSearchAdjustmentDialogViewModel, for the percent command; the window then
            // closes and OnClosed reads the response.
            ProductSearchViewModel.SelectPercentCommand.Execute(null);
            this.Close();
        }

        private void ClickAmount(object sender, RoutedEventArgs e)
        {
            // Same order as the percent choice: the command runs first, so its effect is in the
            // response read on close.
            ProductSearchViewModel.SelectAmountCommand.Execute(null);
            this.Close();
        }

        private void Close(object sender, RoutedEventArgs e)
        {
            ViewModel.CloseCommand.Execute(null);
            // This calls the window's parameterless Close, not this handler, so it follows the
            // normal close path.
            this.Close();
        }

        protected override void OnClosed()
        {
            // Reads the response through the cast view model and gives it to every callback added
            // by Show; none exist when only ShowDialog was used.
            OnClose?.Invoke(ProductSearchViewModel.GetResponse());
            base.OnClosed();
        }

        public ProductSearchAdjustmentResponse ShowDialog(ProductSearchRequestModel request)
        {
            ViewModel.Request = request;
            base.ShowDialog();
            return ViewModel.GetResponse();
        }

        public void Show(ProductSearchRequestModel request, Action<ProductSearchAdjustmentResponse> onClose)
        {
            ViewModel.Request = request;
            OnClose += onClose;
            base.Show();
        }
    }
}
