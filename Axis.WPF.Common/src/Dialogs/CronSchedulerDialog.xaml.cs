/*
 * Hosts the recurring-schedule picker as a MEF-exported dialog view that passes a request to its
 * view model and returns the view model's response. MEF builds it through the importing
 * constructor, then OnImportsSatisfied ties the view model's Close event to closing the window.
 * Show hands the response to a callback when the window closes, while ShowDialog reads the
 * response after the base call returns.
 */
using Axis.WPF.Common.Dialogs.Models;
using Axis.WPF.Common.Dialogs.ViewModels;
using Axis.WPF.Common.Interfaces.Views;
using System;
using System.ComponentModel.Composition;
using Telerik.Windows.Controls;

namespace Axis.WPF.Common.Dialogs
{
    [Export(typeof(IDialogView<CronSchedulerRequestModel, CronSchedulerResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CronSchedulerDialog : RadWindow, IDialogView<CronSchedulerRequestModel, CronSchedulerResponseModel>, IPartImportsSatisfiedNotification
    {
        #region Implementation of IDialogView<CronSchedulerRequestModel,CronSchedulerResponseModel>

        private event Action<CronSchedulerResponseModel> OnClose;

        /// <summary>
        /// Only the importing constructor sets this; the parameterless constructor leaves it null,
        /// and Show, ShowDialog and OnClosed all dereference it.
        /// </summary>
        public IDialogViewModel<CronSchedulerRequestModel, CronSchedulerResponseModel> ViewModel { get; private set; }

        public CronSchedulerDialogViewModel DialogViewModel => ViewModel as CronSchedulerDialogViewModel;

        [ImportingConstructor]
        public CronSchedulerDialog(IDialogViewModel<CronSchedulerRequestModel, CronSchedulerResponseModel> viewModel) : this()
        {
            ViewModel = viewModel;
        }

        public CronSchedulerDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The callback fires before base cleanup. With no subscriber, the null-conditional call
        /// skips GetResponse entirely.
        /// </summary>
        protected override void OnClosed()
        {
            OnClose?.Invoke(ViewModel.GetResponse());
            base.OnClosed();
        }

        public void Show(CronSchedulerRequestModel request, Action<CronSchedulerResponseModel> onClose)
        {
            ViewModel.Request = request;
            OnClose += onClose;
            base.Show();
        }

        /// <summary>
        /// Shows the CronSchedulerDialog
        /// </summary>
        /// <returns></returns>
        public CronSchedulerResponseModel ShowDialog(CronSchedulerRequestModel request)
        {
            ViewModel.Request = request;
            base.ShowDialog();
            return ViewModel.GetResponse();
        }

        #endregion

        /// <summary>
        /// The imported view model must be a CronSchedulerDialogViewModel, since the cast result is
        /// dereferenced here.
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
