/*
 * Steps the user through widening lists of signing certificates: first a single filtered match to
 * confirm, then the filtered list, then all certificates, and finally a no-certificates message.
 * _step holds the next stage. GetData skips stages whose list does not qualify and stops at the
 * first one that does. ExpandResultsCommand clears the selection and calls GetData again.
 * Assigning Request loads nothing, so the caller must call GetData to show the first stage.
 */
namespace Axis.WPF.Common.Dialogs.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows.Input;
    using Axis.Common.API.Models.ENics;
    using VALSAVEX.Common.Infrastructure.MVVMSupport;
    using WPF.Common.Dialogs.Models;
    using WPF.Common.Interfaces.Views;

    [Export(typeof(IDialogViewModel<FindCertificateRequest, FindCertificateResponse>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FindCertificateDialogViewModel :
        IDialogViewModel<FindCertificateRequest, FindCertificateResponse>, INotifyPropertyChanged
    {
        #region Fields
        private string _message;
        private FindCertificateRequest _request;
        private ObservableCollection<AxisX509Certificate> _data;
        #endregion

        #region Constructors and Destructors

        public FindCertificateDialogViewModel()
        {
            CloseCommand = new DelegateCommand(Cancel);
            SubmitCommand = new DelegateCommand(SubmitYes, () => CanSubmitYes);
            ExpandResultsCommand = new DelegateCommand(ExpandSearch, () => CanExpandSearch);
        }

        #endregion

        #region Public Events

        public event EventHandler Close;
        /// <summary>
        /// Submit and Cancel both write to this single response, which GetResponse returns.
        /// </summary>
        private readonly FindCertificateResponse _response = new FindCertificateResponse();

        #endregion

        #region Public Properties

        public ObservableCollection<AxisX509Certificate> Data
        {
            get
            {
                return _data;
            }

            // Notification is raised on every set, even when the same collection is assigned
            // again.
            set
            {
                _data = value;
                OnPropertyChanged("Data");
            }
        }
        /// <summary>
        /// Starts at the first stage. GetData increments _step before testing a stage, so no stage
        /// is shown twice.
        /// </summary>
        private int _step = (int) Step.Filtered;

        public ICommand CloseCommand { get; }

        public ICommand SubmitCommand { get; }

        public ICommand ExpandResultsCommand { get; }

        /// <summary>
        /// A plain auto-property: assigning it in code raises no PropertyChanged.
        /// </summary>
        public AxisX509Certificate SelectedCertificate { get; set; }


        public FindCertificateRequest Request
        {
            get
            {
                return _request;
            }

            set
            {
                _request = value;
            }
        }
        public string Message
        {
            get
            {
                return _message;
            }

            set
            {
                _message = value;
                OnPropertyChanged("Message");
            }
        } 
        #endregion
        /// <summary>
        /// For example, after the full list is shown, _step is 4, so the search can no longer be
        /// expanded.
        /// </summary>
        public bool CanExpandSearch => _step < (int)Step.NoCertificate;
        public void GetData()
        {
            while (true)
            {
                switch (_step)
                {
                    case (int)Step.Filtered:
                        _step++;
                        // Any plus a count of at most one means exactly one certificate. It is
                        // preselected and offered for confirmation.
                        if (Request.FilteredCertificates.Any() && Request.FilteredCertificates.Count() <= 1)
                        {
                            Message = "Is This the Certificate?";
                            SelectedCertificate = Request.FilteredCertificates.First();
                            Data = Request.FilteredCertificates;
                            return;
                        }
                        break;
                    case (int)Step.AllFiltered:
                        _step++;
                        // This stage is shown only for two or more filtered certificates. With
                        // exactly one, Expand skips it: _step goes 2 to 3 and then shows the full
                        // list, leaving _step at 4.
                        if (Request.FilteredCertificates.Any() && Request.FilteredCertificates.Count() != 1)
                        {
                            Message = "Choose From a Filtered List of Certificates";
                            Data = Request.FilteredCertificates;
                            return;
                        }
                        break;
                    case (int)Step.AllCertificates:
                        _step++;
                        // An empty full list falls through to the no-certificates message.
                        if (Request.AllCertificates.Any())
                        {
                            Message = "Choose Certificate";
                            Data = Request.AllCertificates;
                            return;
                        }
                        break;
                    case (int)Step.NoCertificate:
                        _step++;
                        // _step becomes 5 and Data keeps its previous value. If nothing was ever
                        // shown, Data stays null.
                        Message = "No Certificates Found";
                        return;
                    // Once past the last stage, further calls change nothing.
                    default:
                        return;
                }
            }
        }

        #region Explicit Interface Methods
        /// <summary>
        /// After the no-certificates stage, _step is 5, so Submit stays disabled. On earlier stages
        /// a selection is still required.
        /// </summary>
        private bool CanSubmitYes => _step <= (int)Step.NoCertificate && SelectedCertificate != null;
        private void Cancel()
        {
            _response.IsSubmitted = false;
            InvokeClose();

        }
        private void SubmitYes()
        {
            _response.Certificate = SelectedCertificate;
            _response.IsSubmitted = true;
            InvokeClose();
        }
        private void ExpandSearch()
        {
            // Clearing the selection keeps Submit disabled on the next stage until the user picks
            // a certificate.
            SelectedCertificate = null;
            GetData();
        }
        private void InvokeClose()
        {
            Close?.Invoke(this, EventArgs.Empty);
        }

        public FindCertificateResponse GetResponse()
        {
            return _response;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Numbering starts at 1 to match the initial _step value. The declaration order sets the
        /// order of the stages.
        /// </summary>
        private enum Step
        {
            Filtered = 1,
            AllFiltered,
            AllCertificates,
            NoCertificate,
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Wraps the name in event arguments and raises PropertyChanged only when a handler is
            // attached.
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

    }
}
