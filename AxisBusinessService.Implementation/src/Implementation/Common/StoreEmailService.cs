/*
 * Sends one email through the current store's SMTP settings and, when the request carries a
 * template ID, records the outcome through IEmailSentBusinessService. SendEmail first calls
 * InitData, which loads the store, keeps the request and prepares the record. SendMessage then
 * relies on the _companyStore and _emailRequest fields that InitData set, so this call order is
 * required. These per-call fields live on the instance, so two calls overlapping on the same
 * instance would overwrite each other's state.
 */
using System.ComponentModel.Composition;
using System.Net;
using System;
using System.Net.Mail;
using System.Net.Mime;
using AxisBusinessService.Interfaces.Common;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Model.CustomerAdminModels;
using AxisBusinessService.Model.Common;
using Axis.Shared.Common.Enums;

namespace AxisBusinessService.Implementation.Common
{
    /// <summary>
    /// This class is used to Send Mail to customer/vendor 
    /// </summary>
    [Export(typeof(ISendMail))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class StoreEmailService : BusinessServiceBase, ISendMail
    {

        private CompanyStore _companyStore;
        private EmailRequest _emailRequest;
        private readonly IEmailSentBusinessService _emailSentBusinessService;
        /// <summary>
        /// This stays null unless the request has an EmailTemplateID. Its presence decides whether
        /// a send failure is recorded or rethrown.
        /// </summary>
        private EmailSentModel _emailSent;

        [ImportingConstructor]
        public StoreEmailService(IEmailSentBusinessService emailSentBusinessService)
        {
            _emailSentBusinessService = emailSentBusinessService;
        }

        /// <summary>
        /// this methods prepares and sends the email and logs the send over to the _emailBusinessService
        /// </summary>
        /// <param name="emailRequest">emailName</param>
        public EmailSentModel SendEmail(EmailRequest emailRequest)
        {
            using (ServiceDataAccessHandle)
            {
                InitData(emailRequest);
                // The store's ReturnEmailAddr is the default sender. Because InitData has already
                // copied FromAddress into the record, the logged EmailFromAddress keeps the
                // caller's original, possibly blank, value.
                if (string.IsNullOrWhiteSpace(emailRequest.FromAddress))
                {
                    emailRequest.FromAddress = _companyStore.ReturnEmailAddr;
                }
                // The MailMessage constructor throws on a null or empty from or to address. That
                // happens before the try below, so no sent-email record is written in that case.
                using (var msg = new MailMessage(emailRequest.FromAddress, emailRequest.ToAddress, emailRequest.Subject, emailRequest.Body))
                {
                    if (!string.IsNullOrWhiteSpace(emailRequest.ReplyToAddress))
                    {
                        msg.ReplyToList.Add(emailRequest.ReplyToAddress);
                    }

                    // The body is added as the plain body and, for HTML bodies, also as a text/html
                    // alternate view, so clients preferring HTML render markup.
                    if (emailRequest.IsHtmlBody)
                    {
                        var htmlView = AlternateView.CreateAlternateViewFromString(emailRequest.Body);
                        htmlView.ContentType = new ContentType("text/html");
                        msg.AlternateViews.Add(htmlView);
                    }
                    // This flag lets the finally block know whether SendMessage finished without
                    // throwing.
                    var sentSuccessful = false;

                    try
                    {
                        SendMessage(msg);
                        sentSuccessful = true;
                    }
                    catch (Exception ex)
                    {
                        // When a record is being kept, the failure message is stored on it and the
                        // exception is swallowed. Without a template ID the exception goes to the
                        // caller.
                        if (_emailSent != null)
                        {
                            _emailSent.EmailExceptionReason = ex.Message;
                        }
                        else
                        {
                            throw;
                        }
                    }
                    finally
                    {
                        // The record is written on success and on a swallowed failure alike. The
                        // EmailSentID returned by AddEmailSent is stored back on the record before
                        // it is returned.
                        if (_emailSent != null)
                        {
                            _emailSent.SentStatus = sentSuccessful
                                ? EmailStatusEnum.WasSuccessful
                                : EmailStatusEnum.WasFailed;

                            _emailSent.EmailSentID = _emailSentBusinessService.AddEmailSent(_emailSent);
                        }
                    }
                    // Returns null when the request had no EmailTemplateID.
                    return _emailSent;
                }
            }

        }

        protected void InitData(EmailRequest emailRequest)
        {
            _companyStore = DataServiceUnitOfWork.DataAccessService.GetById<CompanyStore>(ApplicationSettingsHelper.GetStoreId());
            _emailRequest = emailRequest;
            // Resetting here keeps a record from an earlier call on this instance from being
            // reused.
            _emailSent = null;
            if (emailRequest.EmailTemplateID != null)
            {
                _emailSent = new EmailSentModel
                {
                    EmailTemplateID = emailRequest.EmailTemplateID ?? 0,
                    EmailName = emailRequest.EmailName,
                    EmailFromAddress = emailRequest.FromAddress,
                    EmailToAddress = emailRequest.ToAddress,
                    EmailReplyToAddress = emailRequest.ReplyToAddress,
                    Body = emailRequest.Body,
                    IsHtmlBody = emailRequest.IsHtmlBody,
                    Subject = emailRequest.Subject,
                    SentStatus = EmailStatusEnum.NotSent,
                    ParentEmailSentID = emailRequest.ParentEmailSentID,
                    CustomerID = emailRequest.CustomerID
                };
            }
        }

        protected void SendMessage(MailMessage msg)
        {
            using (var client = new SmtpClient(_companyStore.SMTPOut, _companyStore.SMTPPort))
            {
                // The mail is marked with DeliveryNotificationOptions.OnFailure.
                msg.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
                // Credentials and the store's SSL setting are applied only when both the username
                // and the password are non-empty. Otherwise the client keeps its default
                // credentials and default EnableSsl.
                if (!string.IsNullOrEmpty(_companyStore.OutgoingEmailUsername) &&
                    !string.IsNullOrEmpty(_companyStore.OutgoingEmailPassword))
                {
                    client.UseDefaultCredentials = false;
                    client.Credentials = new NetworkCredential(_companyStore.OutgoingEmailUsername, _companyStore.OutgoingEmailPassword);

                    client.EnableSsl = _companyStore.EnableSSL;
                }
                // Attachments come from the request kept by InitData. Any exception raised here or
                // by Send reaches SendEmail's catch.
                foreach (var attachment in _emailRequest.Attachments)
                {
                    msg.Attachments.Add(attachment);
                }
                client.Send(msg);
            }
        }
    }
}
