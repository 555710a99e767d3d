/*
 * Shows a stored e-mail and lets the user resend it when it failed or was never sent. Submit
 * builds a new request from Request.EmailSent, links it to the original through ParentEmailSentID
 * and sends it through an ISendMail resolved from the service locator. On success the dialog
 * closes with IsSubmitted true. On failure it stays open, shows the reason, and loads the new
 * attempt's stored record into both EmailSent and Request.EmailSent.
 */
namespace Axis.WPF.Common.Dialogs.ViewModels
{
    using System;
    using System.ComponentModel.Composition;
    using System.Windows.Input;
    using AxisBusinessService.Interfaces.Common;
    using AxisBusinessService.Interfaces.EmailServices;
    using AxisBusinessService.Model.Common;
    using AxisBusinessService.Model.CustomerAdminModels;
    using VALSAVEX.Common.Infrastructure.MVVMSupport;
    using Microsoft.Practices.ServiceLocation;
    using Prism.Mvvm;
    using Shared.Common.Enums;
    using WPF.Common.Dialogs.Models;
    using WPF.Common.Interfaces.Views;

    /// <summary>
    /// The class is exported both under its own type and under the dialog interface, so it can be
    /// imported either way. NonShared gives each import a fresh instance.
    /// </summary>
    [Export]
    [Export(typeof(IDialogViewModel<
        EmailSentRequestModel,
        EmailSentResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class EmailSentDialogViewModel :
        BindableBase,
        IDialogViewModel
        <
            EmailSentRequestModel,
            EmailSentResponseModel
        >
    {
        #region Fields

        private readonly IEmailSentBusinessService _businessService;

        private string _failedMessage;

        private EmailSentModel _emailSent;
        private EmailSentRequestModel _request;

        #endregion

        #region Constructors and Destructors

        [ImportingConstructor]
        public EmailSentDialogViewModel(IEmailSentBusinessService businessService)
        {
            // Parameters...
            _businessService = businessService;

            // Initializations...
            EmailSent = new EmailSentModel();

            // CanSubmit reads Request.EmailSent, so Request must be assigned before the command's
            // can-execute state is evaluated.
            SubmitCommand = new DelegateCommand(Submit, () => CanSubmit);
            // Close does not touch the response. IsSubmitted keeps its default, or stays false
            // after a failed send.
            CloseCommand = new DelegateCommand(ExecuteClose);
        }
        #endregion

        #region Public Properties

        public string HeaderText
        {
            get { return "Email Sent"; }
        }

        /// <summary>
        /// Delegate close Event so Shell can close windows.
        /// </summary>
        public event EventHandler Close;

        public bool WasCancelled { get; set; }

        public EmailSentRequestModel Request
        {
            get
            {
                return _request;
            }

            set
            {
                SetProperty(ref _request, value);
                // Prism's SetProperty skips notification when the same instance is assigned again.
                // This extra call always raises it, so bindings on Request's nested values
                // refresh.
                OnPropertyChanged(() => Request);
            }
        }

        public EmailSentModel EmailSent
        {
            get { return _emailSent; }
            set { SetProperty(ref _emailSent, value); }
        }

        public ICommand CloseCommand { get; }

        public ICommand SubmitCommand { get; }

        public string FailedMessage
        {
            get { return _failedMessage; }
            set { SetProperty(ref _failedMessage, value); }
        }
        #endregion

        public bool CanSubmit
        {
            get
            {
                // A resend is allowed only for a valid record whose status is Failed or NotSent. A
                // record with status Sent keeps Submit disabled.
                return Request.EmailSent.IsValid && (Request.EmailSent.SentStatus == EmailStatusEnum.Failed ||
                       Request.EmailSent.SentStatus == EmailStatusEnum.NotSent);
            }
        }

        private void Submit()
        {

            // Clears the text of an earlier failure before each attempt.
            FailedMessage = string.Empty;
            var mailMessage = new EmailRequest
            {
                EmailTemplateID = Request.EmailSent.EmailTemplateID,
                EmailName = Request.EmailSent.EmailName,
                FromAddress = Request.EmailSent.EmailFromAddress,
                ToAddress = Request.EmailSent.EmailToAddress,
                ReplyToAddress = Request.EmailSent.EmailReplyToAddress,
                Body = Request.EmailSent.Body,
                IsHtmlBody = Request.EmailSent.IsHtmlBody,
                Subject = Request.EmailSent.Subject,
                ParentEmailSentID = Request.EmailSent.EmailSentID,
                CustomerID = Request.EmailSent.CustomerID
            };
            // The mail sender is resolved at send time from the global service locator rather than
            // injected through the constructor.
            var result = ServiceLocator.Current.GetInstance<ISendMail>().SendEmail(mailMessage);

            // close this dialog after mail is sent
            _response.IsSubmitted = result.SentStatus == EmailStatusEnum.Sent;

            // Only status Sent counts as success. Any other status keeps the dialog open for
            // another try.
            if (!_response.IsSubmitted)
            {
                FailedMessage = $"Send Failed - {result.EmailExceptionReason}";
                // The record of the failed attempt replaces the shown record. A later retry then
                // takes its ParentEmailSentID from this new attempt.
                EmailSent = _businessService.GetEmailSent(result.EmailSentID);
                Request.EmailSent = EmailSent;
                // Request is still the same instance, so the change is announced by hand to
                // refresh the bindings.
                OnPropertyChanged(() => Request);
            }
            else
            {
                ExecuteClose();
            }


        }

        /// <summary>
        /// Fire the close event.
        /// </summary>
        private void ExecuteClose()
        {
            Close?.Invoke(this, EventArgs.Empty);
        }
        #region Explicit Interface Methods

        public EmailSentResponseModel GetResponse()
        {
            return _response;
        }
        #endregion
        #region Methods
        private readonly EmailSentResponseModel _response =
            new EmailSentResponseModel();

        #endregion
    }
}
