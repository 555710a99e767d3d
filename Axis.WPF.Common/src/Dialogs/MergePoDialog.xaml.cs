/*
 * Shows a Telerik window for choosing purchase orders to merge and hands the view model's response
 * back when it closes. MEF creates a new instance per import, passes the view model to the
 * constructor and then calls OnImportsSatisfied, which lets the view model close the window by
 * raising its Close event. Show stores the request and a close callback, while ShowDialog stores
 * the request and reads the response itself. Every close path runs OnClosed, which passes
 * ViewModel.GetResponse() to any callbacks.
 */
using Axis.Shared.Common.Helpers;
using Axis.WPF.Common.Dialogs.Models;
using Axis.WPF.Common.Dialogs.ViewModels;
using Axis.WPF.Common.Interfaces.Views;
using AxisCommonModel.Interfaces;
using VALSAVEX.Common.Infrastructure.Converters;
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Axis.WPF.Common.Dialogs
{
    [Export(typeof(IDialogView<MergePoDialogRequestModel, MergePoDialogResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MergePoDialog : RadWindow, IDialogView<MergePoDialogRequestModel, MergePoDialogResponseModel>, IPartImportsSatisfiedNotification
    {
        /// <summary>
        /// Private event handler to hold the close argument
        /// </summary>
        private event Action<MergePoDialogResponseModel> OnClose;

        /// <summary>
        /// Getter/Setter to hold the dialog's view model
        /// </summary>
        public IDialogViewModel<MergePoDialogRequestModel, MergePoDialogResponseModel> ViewModel { get; set; }

        /// <summary>
        /// Getter to return the ViewModel as its specific instance VS simply the generic instance
        /// </summary>
        public MergePoDialogViewModel DialogViewModel => ViewModel as MergePoDialogViewModel;

        /// <summary>
        /// Default Contructor
        /// </summary>
        public MergePoDialog() : base()
        {
            InitializeComponent();
            // The handler stays subscribed, so the header binding is applied again on every data
            // load, and SetBinding replaces the earlier one.
            MergePoList.DataLoaded += MergePoList_DataLoaded;
        }

        /// <summary>
        /// MEF Contructor
        /// </summary>
        /// <param name="viewModel"></param>
        [ImportingConstructor]
        public MergePoDialog(IDialogViewModel<MergePoDialogRequestModel, MergePoDialogResponseModel> viewModel)
         : this()
        {
            // This dialog does not set DataContext; the header binding reaches the view model
            // through this ViewModel property instead.
            ViewModel = viewModel;
        }

        protected override void OnClosed()
        {
            OnClose?.Invoke(ViewModel.GetResponse());
            base.OnClosed();
        }

        /// <summary>
        /// Show the dialog with the specific request and an action to run after the dialog was closed
        /// </summary>
        /// <param name="request"></param>
        /// <param name="onClose"></param>
        public void Show(MergePoDialogRequestModel request, Action<MergePoDialogResponseModel> onClose)
        {
            ViewModel.Request = request;
            // Handlers add up: calling Show again adds another callback, and all of them get the
            // response.
            OnClose += onClose;

            base.Show();
        }

        /// <summary>
        /// Show the dialog and return the response once the dialog has closed
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public MergePoDialogResponseModel ShowDialog(MergePoDialogRequestModel request)
        {
            ViewModel.Request = request;
            base.ShowDialog();
            return ViewModel.GetResponse();
        }

        public void OnImportsSatisfied()
        {
            // Needs the imported view model to be a MergePoDialogViewModel, since DialogViewModel
            // is a cast of it.
            DialogViewModel.Close += (sender, args) =>
            {
                Close();
            };
        }

        private void MergePoList_DataLoaded(object sender, EventArgs e)
        {
            // The column is keyed by the name PropertyHelper yields for ISelected.IsSelected; if
            // that column is missing, or its header holds no check box, nothing is bound.
            var col = MergePoList.Columns[PropertyHelper<ISelected>.GetPropertyName(x => x.IsSelected)];
            if(col != null)
            {
                var header = col.Header as FrameworkElement;
                var checkBox = header?.FindChildByType<CheckBox>();
                if (checkBox == null)
                    return;

                var binding = new Binding("ViewModel.CanCheckAll");
                // Level 1 finds the nearest enclosing MergePoDialog, so the path reads CanCheckAll
                // from this window's ViewModel.
                binding.RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(MergePoDialog), 1);
                binding.Converter = new BooleanToVisibilityConverter();
                checkBox.SetBinding(VisibilityProperty, binding);
            }
        }
    }
}
