/*
 * Hosts the attachment grid, with view and delete button columns, as a MEF-exported dialog view
 * created fresh for each import. The importing constructor stores the view model,
 * OnImportsSatisfied hooks its Close event to close the window, and Show or ShowDialog hand it the
 * request. However the window opens, closing it runs OnClosed, and the result always comes from
 * the view model's GetResponse.
 */
using System;
using System.Windows;
using System.ComponentModel.Composition;
using Telerik.Windows.Controls;
using Axis.WPF.Common.Dialogs.Models;
using Axis.WPF.Common.Dialogs.ViewModels;
using Axis.WPF.Common.Interfaces.Views;

namespace Axis.WPF.Common.Dialogs
{
    [Export(typeof(IDialogView<E4473AttachmentDialogRequestModel, E4473AttachmentDialogResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class E4473AttachmentDialog : RadWindow, IDialogView<E4473AttachmentDialogRequestModel, E4473AttachmentDialogResponseModel>, IPartImportsSatisfiedNotification
    {
        #region Implementation of IDialogView<E4473AttachmentDialogRequestModel,E4473AttachmentDialogResponseModel>

        public IDialogViewModel<E4473AttachmentDialogRequestModel, E4473AttachmentDialogResponseModel> ViewModel { get; set; }

        public E4473AttachmentDialogViewModel DialogViewModel => ViewModel as E4473AttachmentDialogViewModel;

        private event Action<E4473AttachmentDialogResponseModel> OnClose;

        public E4473AttachmentDialog()
        {
            InitializeComponent();
        }

        [ImportingConstructor]
        public E4473AttachmentDialog(IDialogViewModel<E4473AttachmentDialogRequestModel, E4473AttachmentDialogResponseModel> viewModel) : this()
        {
            ViewModel = viewModel;
        }

        /// <summary>
        /// Runs on every close, including one triggered by the view model's Close event, so the
        /// Show callback receives the final state.
        /// </summary>
        protected override void OnClosed()
        {
            OnClose?.Invoke(ViewModel.GetResponse());
            base.OnClosed();
        }

        public void Show(E4473AttachmentDialogRequestModel request, Action<E4473AttachmentDialogResponseModel> onClose)
        {
            ViewModel.Request = request;
            OnClose += onClose;
            base.Show();
        }

        /// <summary>
        /// Shows the E4473AttachmentDialog
        /// </summary>
        /// <returns></returns>
        public E4473AttachmentDialogResponseModel ShowDialog(E4473AttachmentDialogRequestModel request)
        {
            // The request is assigned before the window opens, so the view model holds it for the
            // whole time the window is shown.
            ViewModel.Request = request;
            base.ShowDialog();
            return ViewModel.GetResponse();
        }

        #endregion

        /// <summary>
        /// MEF calls this after the importing constructor. DialogViewModel must cast successfully,
        /// otherwise this subscription dereferences null.
        /// </summary>
        public void OnImportsSatisfied()
        {
            DialogViewModel.Close += (sender, args) =>
                {
                    Close();
                };
        }
    }
}
