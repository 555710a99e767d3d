/*
 * Shows a product search window and returns the products the view model reports as its response.
 * The view model is held in DataContext and read back by the ViewModel property. Submit and close
 * buttons execute the view model's commands before closing the window. OnClosed then passes the
 * response to callbacks registered by Show, while ShowDialog returns it directly once
 * base.ShowDialog returns.
 */
using Axis.Shared.Common.Helpers;
using Axis.WPF.Common.Interfaces.ViewModels;
using Axis.WPF.Common.Interfaces.Views;
using AxisBusinessService.Model.Product;
using AxisCommonModel.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using VALSAVEX.Common.Infrastructure.Converters;

namespace Axis.WPF.Common.Dialogs
{
    [Export(typeof(IDialogView<ProductSearchRequestModel, IEnumerable<TALLARIO.DataLayer.Product>>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ProductSearchDialog : RadWindow, IDialogView<ProductSearchRequestModel, IEnumerable<TALLARIO.DataLayer.Product>>
    {
        /// <summary>
        /// Private event handler to hold the close argument
        /// </summary>
        private event Action<IEnumerable<TALLARIO.DataLayer.Product>> OnClose;

        public IDialogViewModel<ProductSearchRequestModel, IEnumerable<TALLARIO.DataLayer.Product>> ViewModel
        {
            get { return this.DataContext as IDialogViewModel<ProductSearchRequestModel, IEnumerable<TALLARIO.DataLayer.Product>>; }
            set { this.DataContext = value; }
        }

        /// <summary>
        /// Getter to return the ViewModel as its specific instance VS simply the generic instance
        /// </summary>
        public ProductSearchDialogViewModel ProductSearchViewModel => ViewModel as ProductSearchDialogViewModel;

        [ImportingConstructor]
        public ProductSearchDialog(IDialogViewModel<ProductSearchRequestModel, IEnumerable<TALLARIO.DataLayer.Product>> viewModel)
        {
            InitializeComponent();

            // Needs Application.Current when MEF builds this, because the main window becomes the
            // owner.
            Owner = Application.Current.MainWindow;

            //Finds the text box in the Grid and focuses it when it loads
            this.Loaded += ProductSearchDialog_Loaded;
            // Stays subscribed, so each data load runs the header binding again.
            Grid.DataLoaded += Grid_DataLoaded;

            this.ViewModel = viewModel;
        }

        private void ProductSearchDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Searches the grid's visual tree for a text box named SearchBox; focus only moves
            // when one is found.
            var txtSearch = Grid.ChildrenOfType<TextBox>().FirstOrDefault(x => x.Name == "SearchBox");

            if (txtSearch != null)
            {
                txtSearch.Focus();
            }
        }
        private void Grid_DataLoaded(object sender, EventArgs e)
        {
            // Keyed by the name PropertyHelper yields for ISelected.IsSelected; a missing column,
            // a header that is not an element, or no check box means no binding.
            var col = Grid.Columns[PropertyHelper<ISelected>.GetPropertyName(x => x.IsSelected)];
            if(col != null)
            {
                var header = col.Header as FrameworkElement;

                if (header == null)
                    return;

                var checkBox = header.FindChildByType<CheckBox>();
                if (checkBox == null)
                    return;

                var binding = new Binding("ViewModel.CanCheckAll");
                // Level 1 finds the nearest enclosing ProductSearchDialog, which is this window,
                // so the path reads CanCheckAll from its ViewModel, the DataContext.
                binding.RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ProductSearchDialog), 1);
                binding.Converter = new BooleanToVisibilityConverter();
                checkBox.SetBinding(VisibilityProperty, binding);

            }
        }

        private void Close(object sender, RoutedEventArgs e)
        {
            ViewModel.CloseCommand.Execute(null);
            // Calls the window's parameterless Close, which leads to OnClosed, after the close
            // command has run.
            this.Close();
        }

        private void Submit(object sender, RoutedEventArgs e)
        {
            ViewModel.SubmitCommand.Execute(null);
            // The submit command runs before closing, so its result is in place when OnClosed asks
            // for the response.
            this.Close();
        }

        protected override void OnClosed()
        {
            OnClose?.Invoke(ViewModel.GetResponse());
            base.OnClosed();
        }

        public IEnumerable<TALLARIO.DataLayer.Product> ShowDialog(ProductSearchRequestModel request)
        {
            ViewModel.Request = request;
            base.ShowDialog();
            // No callback is added on this path; the response comes straight from the view model.
            return this.ViewModel.GetResponse();
        }

        public void Show(ProductSearchRequestModel request, Action<IEnumerable<TALLARIO.DataLayer.Product>> onClose)
        {
            ViewModel.Request = request;
            // Each call adds a callback, and all registered callbacks receive the response on
            // close.
            OnClose += onClose;
            base.Show();
        }
    }
}
