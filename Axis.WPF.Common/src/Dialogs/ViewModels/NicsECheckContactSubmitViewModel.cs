/*
 * Collects the contact details needed before a NICS E-Check request is submitted, and reports
 * through its response whether the user submitted or only closed the dialog. The view edits the
 * contact fields on Request directly, and CanSubmit enables the submit command once all four are
 * filled. Both commands end by raising Close.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Input;
using Axis.WPF.Common.Dialogs.Models;
using Axis.WPF.Common.Interfaces.Views;
using VALSAVEX.Common.Infrastructure.MVVMSupport;
using Prism.Mvvm;

namespace Axis.WPF.Common.Dialogs.ViewModels
{
    /// <summary>
    /// Exported both as its concrete type and as the dialog interface, with a new instance for each
    /// import.
    /// </summary>
    [Export]
    [Export(typeof(IDialogViewModel<NicsECheckContactSubmitRequestModel, NicsECheckContactSubmitResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class NicsECheckContactSubmitViewModel : BindableBase, IDialogViewModel<NicsECheckContactSubmitRequestModel, NicsECheckContactSubmitResponseModel>
    {
        NicsECheckContactSubmitResponseModel _response;
        string _disclaimer;

        public NicsECheckContactSubmitRequestModel Request { get; set; }
        public ICommand CloseCommand { get; }
        public ICommand SubmitCommand { get; }

        public NicsECheckContactSubmitViewModel()
        {
            SubmitCommand = new DelegateCommand(Submit, () => CanSubmit);
            CloseCommand = new DelegateCommand(ExecuteClose);
            _response = new NicsECheckContactSubmitResponseModel();
            // A dialog that is closed without submitting therefore reports IsSubmitted as false.
            _response.IsSubmitted = false;
        }

        public NicsECheckContactSubmitResponseModel GetResponse()
        {
            return _response;
        }

        #region Events
        public event EventHandler Close;
        #endregion

        public string HeaderText => "Please Enter Your Credentials";

        public string Disclaimer
        {
            get { return _disclaimer; }
            set {
                SetProperty(ref _disclaimer, value, nameof(Disclaimer));
            }
        }

        void ExecuteClose()
        {
            Close?.Invoke(this, EventArgs.Empty);
        }
      
        /// <summary>
        /// All four contact fields on the request's search model must be non-empty; a value of
        /// spaces counts as filled here.
        /// </summary>
        public bool CanSubmit => !String.IsNullOrEmpty(Request.NicsECheckSearchRequestModel.ContactUserId)
                                 && !String.IsNullOrEmpty(Request.NicsECheckSearchRequestModel.ContactFirstName)
                                 && !String.IsNullOrEmpty(Request.NicsECheckSearchRequestModel.ContactLastName)
                                 && !String.IsNullOrEmpty(Request.NicsECheckSearchRequestModel.ContactPhoneNumber);

        void Submit()
        {
            // The flag is set before Close is raised, so a handler that reads GetResponse sees the
            // submission.
            _response.IsSubmitted = true;
            ExecuteClose();
        }
    }

}
