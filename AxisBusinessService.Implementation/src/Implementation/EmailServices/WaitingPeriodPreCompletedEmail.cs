using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Interfaces;
using AxisBusinessService.Interfaces.CompanyStoreServices;
using AxisBusinessService.Interfaces.CustomerAdminServices;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisBusinessService.Model.CustomerAdminModels;
using AxisBusinessService.Model.Emails;
using Axis.Shared.Common.Enums;
using Microsoft.Practices.ServiceLocation;

namespace AxisBusinessService.Implementation.EmailServices
{
    /// <summary>
    /// Exported under the key "9" as IEmail; this key has to differ from the other emails' keys.
    /// </summary>
    [Export(typeof(IWaitingPeriodPreCompletedEmail)), Export("9", typeof(IEmail))]
    public class WaitingPeriodPreCompletedEmail : Email<WaitingPeriodEmailModel, int>, IWaitingPeriodPreCompletedEmail
    {
        private IWaitingPeriodBusinessService _waitingPeriodBusinessService;

        #region Constructor
        /// <summary>
        /// Constructor for WaitingPeriodPreCompletedEmail Business Service
        /// </summary>
        /// <param name="emailTemplateBusinessService"></param>
        [ImportingConstructor]
        public WaitingPeriodPreCompletedEmail(IEmailTemplateBusinessService emailTemplateBusinessService) : base(emailTemplateBusinessService)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns a boolean showing if this email can be scheduled to send
        /// </summary>
        public override bool AllowSchedules { get { return true; } }



        /// <summary>
        /// Returns the reserved template ID for this Email
        /// </summary>
        protected override ReservedEmailTemplateID ReservedTemplateID
        {
            get { return ReservedEmailTemplateID.WaitingPeriodPreCompletion; }
        }

        /// <summary>
        /// Retrieves instance of WaitingPeriodBusinessService using IoC.
        /// </summary>
        private IWaitingPeriodBusinessService WaitingPeriodBusinessService
        {
            // Resolved lazily on first use and cached in the field, so the service is only looked
            // up when an email actually needs it.
            get { return _waitingPeriodBusinessService ?? (_waitingPeriodBusinessService = ServiceLocator.Current.GetInstance<IWaitingPeriodBusinessService>()); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the model to pass to the email based on the passed in ID
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected override WaitingPeriodEmailModel GetData(int key)
        {
            // Picks one entry from the full pending list by detail ID, so every call reloads that
            // whole list.
            var waitingPeriodModel = WaitingPeriodBusinessService.GetWaitingPeriodPreCompletedEmails().FirstOrDefault(x => x.WaitingPeriodDetailID == key);

             // Read before the null check, so the company lookup runs even when no entry matches.
             var comapny = ServiceLocator.Current.GetInstance<ICompanyStoreBusinessService>().GetCompany();

            if (waitingPeriodModel == null)
            {
                // An unknown key gives an empty model and not null, so the template is filled with
                // blank values.
                return new WaitingPeriodEmailModel();
            }

            return new WaitingPeriodEmailModel
            {
                CompanyName = comapny != null ? comapny.CompanyName : string.Empty,
                CustomerFirstName = waitingPeriodModel.CustomerFirstName,
                CustomerLastName = waitingPeriodModel.CustomerLastName,
                FirearmDescription = waitingPeriodModel.FirearmDescription,
                SerialNumber = waitingPeriodModel.SerialNumber,
                EndDateTime = waitingPeriodModel.EndDateTime
            };
        }

        /// <summary>
        /// Returns the email address to send the email to based on the ID
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected override System.Tuple<string, int> GetEmailAddress(int key)
        {
            // The key is a waiting-period detail ID, as in GetData; the customer comes from that entry.
            var waitingPeriodModel = WaitingPeriodBusinessService.GetWaitingPeriodPreCompletedEmails().FirstOrDefault(x => x.WaitingPeriodDetailID == key);
            var customer = waitingPeriodModel != null
                ? ServiceLocator.Current.GetInstance<ICustomerRetrievalService>().GetCustomerById(waitingPeriodModel.CustomerID)
                : null;
            return customer != null && customer.PreferredEmail != null
                ? new System.Tuple<string, int>(customer.PreferredEmail.EmailAddr, customer.CustomerID)
                : null;
        }

        /// <summary>
        /// Sends the waiting period pre-completion emails and marks each sent one
        /// </summary>
        public void SendWaitingPeriodPreCompletedEmails()
        {
            // The false argument selects the pre-completion setting; when it is off, nothing is
            // sent or marked.
            if (!WaitingPeriodBusinessService.IsWaitingPeriodEmailEnabled(false))
            {
                return;
            }

            // Resolved through the container and not this instance, so SendEmail goes through
            // whatever the container registers for this interface.
            var waitingPeriodPreCompletedEmail = ServiceLocator.Current.GetInstance<IWaitingPeriodPreCompletedEmail>();

            foreach (var waitingPeriodPreCompleted in WaitingPeriodBusinessService.GetWaitingPeriodPreCompletedEmails().Where(x => !x.WaitingPeriodPreCompletedEmailSentID.HasValue))
            {
                // The detail ID is the key passed to SendEmail, and the preferred address and
                // customer ID come from the list entry.
                var emailSentModel = waitingPeriodPreCompletedEmail.SendEmail(waitingPeriodPreCompleted.WaitingPeriodDetailID, waitingPeriodPreCompleted.CustomerPreferredEmail,
                    waitingPeriodPreCompleted.CustomerID);

                // Only emails that come back with a sent record are marked, so a failed send stays
                // in the list and is tried again on the next run.
                if (emailSentModel != null)
                {
                    WaitingPeriodBusinessService.MarkWaitingPeriodEmailSent(emailSentModel.EmailSentID, waitingPeriodPreCompleted.WaitingPeriodDetailID, false);
                }
            }
        }

        #endregion
    }
}
