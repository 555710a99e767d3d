/*
 * Captures an auditor's name and notes for one field of a transaction record. Assigning Request
 * copies the auditor values, the field name and the field contents into bindable properties. The
 * user edits the name and notes. Submit copies them onto the response and raises Close, while
 * Cancel only marks the response as not submitted.
 */
namespace Axis.WPF.Common.Dialogs.ViewModels
{
    using System;
    using System.ComponentModel.Composition;
    using System.Windows.Input;
    using VALSAVEX.Common.Infrastructure.MVVMSupport;
    using Prism.Mvvm;
    using WPF.Common.Dialogs.Models;
    using WPF.Common.Interfaces.Views;

    [Export(typeof(IDialogViewModel<E4473ReviewDialogRequestModel, E4473ReviewDialogResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class E4473ReviewDialogViewModel :
        BindableBase,
        IDialogViewModel<E4473ReviewDialogRequestModel, E4473ReviewDialogResponseModel>
    {
        #region Fields

        private E4473ReviewDialogRequestModel _request;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// There is no importing constructor, so MEF creates the view model with this parameterless
        /// constructor and it needs no services.
        /// </summary>
        public E4473ReviewDialogViewModel()
        {
            SubmitCommand = new DelegateCommand(Submit, () => CanSubmit);
            CloseCommand = new DelegateCommand(Cancel);
        }

        #endregion

        #region Public Events

        public event EventHandler Close;

        #endregion

        #region Public Properties

        public E4473ReviewDialogRequestModel Request
        {
            get
            {
                return _request;
            }

            set
            {
                SetProperty(ref _request, value);
                // A null name or null notes become empty strings, so the bound text boxes and
                // CanSubmit start from a definite value. E4473Field and FieldContents are copied
                // unchanged.
                AuditorName = Request.AuditorName ?? string.Empty;
                AuditorNotes = Request.AuditorNotes ?? string.Empty;
                E4473Field = Request.E4473Field;
                FieldContents = Request.FieldContents;
            }
        }

        public ICommand CloseCommand { get; }

        public ICommand SubmitCommand { get; }

        #endregion

        #region Explicit Interface Methods

        public E4473ReviewDialogResponseModel GetResponse()
        {
            // The same instance is returned each time. After Cancel, AuditorName and AuditorNotes
            // on it keep whatever they held before.
            return _response;
        }
        #endregion

        #region Methods
        private readonly E4473ReviewDialogResponseModel _response = new E4473ReviewDialogResponseModel();

        private void Cancel()
        {
            _response.IsSubmitted = false;
            ExecuteClose();
        }

        private void Submit()
        {
            // Only Submit transfers the edited values, so a cancelled dialog never passes the
            // edited notes back.
            _response.IsSubmitted = true;
            _response.AuditorName = AuditorName;
            _response.AuditorNotes = AuditorNotes;
            ExecuteClose();
        }

        private bool CanSubmit
        {
            // Both fields must contain a non-whitespace character. For example, the name "J" with
            // the notes "   " keeps Submit disabled.
            get { return !string.IsNullOrWhiteSpace(AuditorName) && !string.IsNullOrWhiteSpace(AuditorNotes); }
        }

        #endregion
        private string _auditorNotes;

        public string AuditorNotes
        {
            get { return _auditorNotes; }
            set { SetProperty(ref _auditorNotes, value); }
        }

        private string _auditorName;

        public string AuditorName
        {
            get { return _auditorName; }
            set { SetProperty(ref _auditorName, value); }
        }
        private string _e4473Field;
        /// <summary>
        /// Raises Close only when a handler is attached.
        /// </summary>
        private void ExecuteClose()
        {
            if (Close != null)
            {
                Close(this, EventArgs.Empty);
            }
        }
        public string E4473Field
        {
            get { return _e4473Field; }
            set { SetProperty(ref _e4473Field, value); }
        }

        private string _fieldContents;

        public string FieldContents {
            get { return _fieldContents; }
            set { SetProperty(ref _fieldContents, value); }
        }
    }
}
