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
using AxisDataService.Interfaces.ReportServices;
using Microsoft.Practices.ServiceLocation;

namespace AxisBusinessService.Implementation.EmailServices
{
    /// <summary>
    /// Exported under the key "10" as IEmail; this key has to differ from the other emails' keys.
    /// </summary>
    [Export(typeof(IWaitingPeriodPostCompletedEmail)), Export("10", typeof(IEmail))]
    public class WaitingPeriodPostCompletedEmail : Email<WaitingPeriodEmailModel, int>, IWaitingPeriodPostCompletedEmail
    {
        private IWaitingPeriodBusinessService _waitingPeriodBusinessService;

        #region Constructor
        /// <summary>
        /// Constructor for WaitingPeriodPostCompletedEmail Business Service
        /// </summary>
        /// <param name="emailTemplateBusinessService"></param>
        [ImportingConstructor]
        public WaitingPeriodPostCompletedEmail(IEmailTemplateBusinessService emailTemplateBusinessService) : base(emailTemplateBusinessService)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns a boolean showing if this email can be scheduled to send
        /// </summary>
        public override bool AllowSchedules { get { return false; } }



        /// <summary>
        /// Returns the reserved template ID for this Email
        /// </summary>
        protected override ReservedEmailTemplateID ReservedTemplateID
        {
            get { return ReservedEmailTemplateID.WaitingPeriodOver; }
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
            // Looks the entry up without the expired and not-yet-sent filter that the batch send
            // applies.
            var waitingPeriodModel = WaitingPeriodBusinessService.GetWaitingPeriodPostCompletedEmails().FirstOrDefault(x => x.WaitingPeriodDetailID == key);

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
                CustomerFirstName = waitingPeriodModel.FirstName,
                CustomerLastName = waitingPeriodModel.LastName,
                FirearmDescription = waitingPeriodModel.FirearmDescription,
                SerialNumber = waitingPeriodModel.SerialNumber,
                EndDateTime = waitingPeriodModel.EndDate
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
            var waitingPeriodModel = WaitingPeriodBusinessService.GetWaitingPeriodPostCompletedEmails().FirstOrDefault(x => x.WaitingPeriodDetailID == key);
            var customer = waitingPeriodModel != null ? ServiceLocator.Current.GetInstance<ICustomerRetrievalService>().GetCustomerById(waitingPeriodModel.CustomerID) : null;
            return customer != null && customer.PreferredEmail != null ? 
                new System.Tuple<string, int>(customer.PreferredEmail.EmailAddr, customer.CustomerID) 
                : null;
        }

        /// <summary>
        /// Sends the emails for expired waiting periods not yet notified and marks each sent one
        /// </summary>
        public void SendWaitingPeriodPostCompletedEmails()
        {
            // The true argument selects the post-completion setting, so this email can be turned
            // off on its own.
            if (!WaitingPeriodBusinessService.IsWaitingPeriodEmailEnabled(true))
            {
                return;
            }

            var waitingPeriodPostCompletedEmail = ServiceLocator.Current.GetInstance<IWaitingPeriodPostCompletedEmail>();
            // Only expired entries with no recorded sent ID go out, so an entry already marked
            // sent is not emailed twice.
            var waitingPeriodExpiredModels = WaitingPeriodBusinessService.GetWaitingPeriodPostCompletedEmails().Where(x => x.IsExpired && !x.WaitingPeriodPostCompletedEmailSentID.HasValue);

            foreach (var waitingPeriod in waitingPeriodExpiredModels)
            {
                // The detail ID is the key passed to SendEmail, and the address comes from the
                // entry's Email field.
                var emailSentModel = waitingPeriodPostCompletedEmail.SendEmail(waitingPeriod.WaitingPeriodDetailID, waitingPeriod.Email, waitingPeriod.CustomerID);

                if (emailSentModel != null)
                {
                    // Records the sent ID so the filter above skips this entry on later runs; a
                    // failed send is left unmarked and is tried again.
                    WaitingPeriodBusinessService.MarkWaitingPeriodEmailSent(emailSentModel.EmailSentID, waitingPeriod.WaitingPeriodDetailID, true);
                }
            }
        }

        #endregion
    }

}
