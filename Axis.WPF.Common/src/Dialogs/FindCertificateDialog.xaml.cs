/*
 * Hosts the certificate grid as a MEF-exported dialog view backed by a view model. Show and
 * ShowDialog store the request on the view model and have the view model load its data before
 * opening. The view model raises Close to shut the window, and OnClosed forwards its
 * response to any callback registered by Show.
 */
using Axis.WPF.Common.Dialogs.Models;
using Axis.WPF.Common.Dialogs.ViewModels;
using Axis.WPF.Common.Interfaces.Views;
using System;
using System.ComponentModel.Composition;
using Telerik.Windows.Controls;

namespace Axis.WPF.Common.Dialogs
{
    [Export(typeof(IDialogView<FindCertificateRequest, FindCertificateResponse>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class FindCertificateDialog : RadWindow, IDialogView<FindCertificateRequest, FindCertificateResponse>, IPartImportsSatisfiedNotification
    {
        #region Implementation of IDialogView<FindCertificateRequest, FindCertificateResponse>

        public IDialogViewModel<FindCertificateRequest, FindCertificateResponse> ViewModel { get; set; }

        public FindCertificateDialogViewModel DialogViewModel => ViewModel as FindCertificateDialogViewModel;

        /// <summary>
        /// Holds the callbacks added by Show; they are invoked once per close with the view model's
        /// response.
        /// </summary>
        private event Action<FindCertificateResponse> OnClose;

        public FindCertificateDialog()
        {
            InitializeComponent();
        }

        [ImportingConstructor]
        public FindCertificateDialog(IDialogViewModel<FindCertificateRequest, FindCertificateResponse> viewModel) : this()
        {
            ViewModel = viewModel;
        }

        protected override void OnClosed()
        {
            OnClose?.Invoke(ViewModel.GetResponse());
            base.OnClosed();
        }

        public void Show(FindCertificateRequest request, Action<FindCertificateResponse> onClose)
        {
            ViewModel.Request = request;
            DialogViewModel.GetData();
            OnClose += onClose;
            base.Show();
        }

        /// <summary>
        /// Shows the FindCertificateDialog
        /// </summary>
        /// <returns></returns>
        public FindCertificateResponse ShowDialog(FindCertificateRequest request)
        {
            ViewModel.Request = request;
            // Called after the request is stored and before the window opens, so the view model
            // loads with this request in place.
            DialogViewModel.GetData();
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
