/*
 * Hosts a report grid with a view-button column as a MEF-exported dialog view; each import gets a
 * fresh instance (NonShared) with its own view model. The request goes into the view model before
 * the window opens. The view model's GetResponse supplies the result, either to the Show callback
 * on close or as the ShowDialog return value. The view model closes the window by raising Close,
 * which is wired up once MEF finishes imports.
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
    [Export(typeof(IDialogView<Form3310DialogRequestModel, Form3310DialogResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class Form3310Dialog : RadWindow, IDialogView<Form3310DialogRequestModel, Form3310DialogResponseModel>, IPartImportsSatisfiedNotification
    {
        #region Implementation of IDialogView<Form3310DialogRequestModel,Form3310DialogResponseModel>

        public IDialogViewModel<Form3310DialogRequestModel, Form3310DialogResponseModel> ViewModel { get; set; }

        public Form3310DialogViewModel DialogViewModel => ViewModel as Form3310DialogViewModel;

        private event Action<Form3310DialogResponseModel> OnClose;

        public Form3310Dialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MEF uses this constructor. It chains to the parameterless one so the XAML is loaded
        /// before the view model is stored.
        /// </summary>
        [ImportingConstructor]
        public Form3310Dialog(IDialogViewModel<Form3310DialogRequestModel, Form3310DialogResponseModel> viewModel) : this()
        {
            ViewModel = viewModel;
        }

        protected override void OnClosed()
        {
            OnClose?.Invoke(ViewModel.GetResponse());
            base.OnClosed();
        }

        /// <summary>
        /// Each call adds another subscriber to OnClose, and every subscriber receives the same
        /// response when the window closes.
        /// </summary>
        public void Show(Form3310DialogRequestModel request, Action<Form3310DialogResponseModel> onClose)
        {
            ViewModel.Request = request;
            OnClose += onClose;
            base.Show();
        }

        /// <summary>
        /// Shows the Form3310Dialog
        /// </summary>
        /// <returns></returns>
        public Form3310DialogResponseModel ShowDialog(Form3310DialogRequestModel request)
        {
            ViewModel.Request = request;
            base.ShowDialog();
            return ViewModel.GetResponse();
        }

        #endregion

        /// <summary>
        /// Runs after the importing constructor and requires ViewModel to be a
        /// Form3310DialogViewModel, because the cast result is dereferenced.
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
