/*
 * Hosts a review window whose XAML holds only an empty Grid, so its content and result come
 * entirely from its view model. Construction runs the parameterless constructor first to load the
 * XAML, then stores the imported view model. OnImportsSatisfied makes the view model's Close event
 * shut the window. Requests reach the view model through Show or ShowDialog, and the response is
 * read back with GetResponse when the window closes or after ShowDialog returns.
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
    [Export(typeof(IDialogView<E4473ReviewDialogRequestModel, E4473ReviewDialogResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class E4473ReviewDialog : RadWindow, IDialogView<E4473ReviewDialogRequestModel, E4473ReviewDialogResponseModel>, IPartImportsSatisfiedNotification
    {
        #region Implementation of IDialogView<E4473ReviewDialogRequestModel,E4473ReviewDialogResponseModel>

        public E4473ReviewDialog()
        {
            InitializeComponent();
        }

        [ImportingConstructor]
        public E4473ReviewDialog(IDialogViewModel<E4473ReviewDialogRequestModel, E4473ReviewDialogResponseModel> viewModel) : this()
        {
            ViewModel = viewModel;
        }

        /// <summary>
        /// Null when the view model is not an E4473ReviewDialogViewModel; only OnImportsSatisfied
        /// uses it here.
        /// </summary>
        public E4473ReviewDialogViewModel DialogViewModel => ViewModel as E4473ReviewDialogViewModel;

        private event Action<E4473ReviewDialogResponseModel> OnClose;

        public IDialogViewModel<E4473ReviewDialogRequestModel, E4473ReviewDialogResponseModel> ViewModel { get; set; }

        protected override void OnClosed()
        {
            OnClose?.Invoke(ViewModel.GetResponse());
            base.OnClosed();
        }

        public void Show(E4473ReviewDialogRequestModel request, Action<E4473ReviewDialogResponseModel> onClose)
        {
            ViewModel.Request = request;
            OnClose += onClose;
            base.Show();
        }

        /// <summary>
        /// Shows the E4473ReviewDialog
        /// </summary>
        /// <returns></returns>
        public E4473ReviewDialogResponseModel ShowDialog(E4473ReviewDialogRequestModel request)
        {
            // The request is assigned before base.ShowDialog, so the view model already holds it
            // while the window is open.
            ViewModel.Request = request;
            base.ShowDialog();

            return ViewModel.GetResponse();
        }

        #endregion

        public void OnImportsSatisfied()
        {
            DialogViewModel.Close += (sender, args) =>
                {
                    Close();
                };
        }
    }
}
