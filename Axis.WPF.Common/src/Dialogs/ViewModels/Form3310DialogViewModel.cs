/*
 * Shows the multiple-sale report documents for one transaction and lets the user open any document
 * that the model reports as present on disk. Assigning Request queries the form business service
 * at once and replaces Data, which the view binds to. Submit and Close both set IsSubmitted on one
 * shared response object and then raise Close. Callers read that object through GetResponse.
 */
namespace Axis.WPF.Common.Dialogs.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;
    using System.Windows.Input;
    using AxisBusinessService.Interfaces.FirearmServices;
    using AxisBusinessService.Model.Firearms;
    using VALSAVEX.Common.Infrastructure.MVVMSupport;
    using Prism.Mvvm;
    using Shared.Common.Helpers;
    using System.Windows;
    using WPF.Common.Dialogs.Models;
    using WPF.Common.Interfaces.Views;

    /// <summary>
    /// NonShared means MEF builds a new instance for each import, so every dialog gets its own
    /// response object and its own Data.
    /// </summary>
    [Export(typeof(IDialogViewModel<Form3310DialogRequestModel, Form3310DialogResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class Form3310DialogViewModel :
        BindableBase,
        IDialogViewModel<Form3310DialogRequestModel, Form3310DialogResponseModel>,
        IDataErrorInfo
    {
        #region Fields

        private readonly IForm3310BusinessService _form3310BusinessService;

        private Form3310DialogRequestModel _request;

        #endregion

        #region Constructors and Destructors

        [ImportingConstructor]
        public Form3310DialogViewModel(IForm3310BusinessService form3310BusinessService)
        {
            _form3310BusinessService = form3310BusinessService;
            // The command parameter is the bound row; CanView decides per row whether View is
            // enabled.
            ViewCommand = new DelegateCommand<Form3310DialogModel>(OnViewCommand, CanView);

            SubmitCommand = new DelegateCommand(Submit, () => CanSubmit);
            CloseCommand = new DelegateCommand(Cancel);
        }

        #endregion

        #region Public Events

        public event EventHandler Close;

        #endregion

        #region Public Properties

        public string Header
        {
            // Only an exact, case-sensitive "Form33104" gives the 3310-4 header; any other value,
            // including a different casing, shows the 3310-12 header.
            get { return Request.FormType == "Form33104" ? "Form 3310-4 Documents" : "Form 3310-12 Documents"; }
        }

        public ICommand CloseCommand { get; }

        public ICommand SubmitCommand { get; }

        private ObservableCollection<Form3310DialogModel> _data;
        public ObservableCollection<Form3310DialogModel> Data { get { return _data; } set { SetProperty(ref _data, value); } }

        public Form3310DialogRequestModel Request
        {
            get
            {
                return _request;
            }

            set
            {
                SetProperty(ref _request, value);
                // The fetch runs inside the setter, so FormType, E4473Id, CustomerId and
                // DipositionDate must already be filled in when Request is assigned. Each
                // assignment runs a new query and replaces Data.
                GetData();
            }
        }

        public ICommand ViewCommand { get; }

        #endregion

        #region Explicit Interface Methods

        public Form3310DialogResponseModel GetResponse()
        {
            return Response();
        }

        #endregion

        #region Methods
        /// <summary>
        /// GetResponse and Response return this one instance, so the last Submit or Cancel decides
        /// IsSubmitted. Until one of them runs, it keeps the model's default.
        /// </summary>
        private readonly Form3310DialogResponseModel _response = new Form3310DialogResponseModel();

        public Form3310DialogResponseModel Response()
        {
            return _response;
        }
        private static bool CanView(Form3310DialogModel selectedRecord)
        {
            // A null selection or a missing file disables View, so OnViewCommand only runs for
            // rows whose IsFileExist was true.
            return selectedRecord != null && selectedRecord.IsFileExist;
        }

        private static void OnViewCommand(Form3310DialogModel selectedRecord)
        {
            // Process.Start opens the path with the shell's associated program. Any exception, for
            // example when the file was removed after the check, is shown in a message box instead
            // of being thrown.
            try

            { Process.Start(selectedRecord.FormPath); }

            catch (Exception excp)

            { MessageBox.Show(excp.Message); }
        }
        private void Cancel()
        {
            _response.IsSubmitted = false;
            ExecuteClose();
        }

        private void Submit()
        {
            _response.IsSubmitted = true;
            ExecuteClose();

        }

        private bool CanSubmit
        {
            // Always true, so Submit is never disabled.
            get { return true; }
        }

        private void ExecuteClose()
        {
            // With no subscribers the call does nothing, and the response still records the
            // choice.
            if (Close != null)
            {
                Close(this, EventArgs.Empty);
            }
        }
        #endregion

        private void GetData()
        {
            // The service result is wrapped in an observable collection and assigned through Data,
            // so the bound list is replaced and change notification is raised.
            Data = _form3310BusinessService.Get3310Forms(
                Request.FormType, Request.E4473Id, Request.CustomerId, Request.DipositionDate).ToObservableCollection();
        }

        /// <summary>
        /// The indexer returns null for every property, so no field ever reports a validation
        /// error.
        /// </summary>
        public string this[string propertyName] => null;

        public string Error
        {
            get
            {
                var sb = new StringBuilder();

                // Collects every non-empty indexer result into a comma-separated string. Because
                // the indexer always returns null, this is always an empty string.
                var errors = from prop in TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>()
                             let propertyError = (this)[prop.Name]
                             where !string.IsNullOrEmpty(propertyError)
                             select propertyError;

                foreach (var error in errors)
                {
                    sb.Append((sb.Length == 0 ? "" : ", ") + error);
                }

                return sb.ToString();
            }
        }
    }
}
