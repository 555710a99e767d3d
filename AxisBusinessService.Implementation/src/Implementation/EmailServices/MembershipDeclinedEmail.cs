/*
 * Sends the membership-declined email for declined recurring membership payments and records which
 * payments each sent email covered. SendDeclinedMembershipsEmails reads the declined list from the
 * membership report service and sends one email per entry through an IMembershipDeclinedEmail
 * taken from the service locator. It then marks every grouped payment ID of that entry with the
 * returned sent-email ID. GetData and GetEmailAddress both take a MembershipRecurringPaymentID as
 * key: GetData picks the entry from the same declined list, and GetEmailAddress reads the
 * customer's preferred email from the database.
 */
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Enums;
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Interfaces.Memberships;
using AxisBusinessService.Model.CustomerAdminModels;
using AxisBusinessService.Model.Emails;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Reflection;

namespace AxisBusinessService.Implementation.EmailServices
{
    /// <summary>
    /// Exported both under the IEmail contract named "3" and under IMembershipDeclinedEmail, so it
    /// can be resolved through either contract.
    /// </summary>
    [Export("3", typeof(IEmail))]
    [Export(typeof(IMembershipDeclinedEmail))]
    public class MembershipDeclinedEmail : Email<MembershipDeclinedEmailModel, int>, IMembershipDeclinedEmail
    {
        /// <summary>
        /// Returns false, unlike the membership-expiration and range-reservation emails, which
        /// return true.
        /// </summary>
        public override bool AllowSchedules
        {
            get { return false; }
        }

        protected override ReservedEmailTemplateID ReservedTemplateID
        {
            get { return ReservedEmailTemplateID.MembershipDeclined; }
        }

        /// <summary>
        /// Resolved from the service locator on first use and cached. SendDeclinedMembershipsEmails
        /// sends through this located instance, not through the current object.
        /// </summary>
        private IMembershipDeclinedEmail _membershipDeclinedEmail;
        private IMembershipDeclinedEmail membershipDeclinedEmail
        {
            get { return _membershipDeclinedEmail ?? (_membershipDeclinedEmail = ServiceLocator.Current.GetInstance<IMembershipDeclinedEmail>()); }
        }

        private IMembershipReportBusinessService _membershipReportBusinessService;
        private IMembershipReportBusinessService MembershipReportBusinessService
        {
            get { return _membershipReportBusinessService ?? (_membershipReportBusinessService = ServiceLocator.Current.GetInstance<IMembershipReportBusinessService>()); }
        }

        [ImportingConstructor]
        public MembershipDeclinedEmail(IEmailTemplateBusinessService emailTemplateBusinessService) : base(emailTemplateBusinessService)
        {
        }

        /// <summary>
        /// Runs the whole declined query on each call and returns the entry whose payment ID
        /// matches the key, or null when none matches.
        /// </summary>
        protected override MembershipDeclinedEmailModel GetData(int key)
        {
            return MembershipReportBusinessService.GetMemberShipDeclinedForEmail().FirstOrDefault(x => x.MembershipRecurringPaymentID == key);
        }

        protected override Tuple<string, int> GetEmailAddress(int key)
        {
            using (var context = new TALLARIOEntities())
            {
                var model = context.MembershipRecurringPayments.FirstOrDefault(mrp => mrp.MembershipRecurringPaymentID == key);
                // Keyed by recurring payment ID; a payment without a preferred email returns null.
                return model == null || model.Customer.PreferredEmail == null ? null : new Tuple<string, int>(model.Customer.PreferredEmail.EmailAddr, model.CustomerID);
            }
        }

        public void SendDeclinedMembershipsEmails()
        {
            var data = MembershipReportBusinessService.GetMemberShipDeclinedForEmail();
            foreach (var emailModel in data)
            {
                var emailSent = membershipDeclinedEmail.SendEmail(emailModel.MembershipRecurringPaymentID, emailModel.PreferredEmail, emailModel.CustomerID);
                // A null send result skips the entry and leaves all of its grouped payments
                // unmarked.
                if (emailSent == null)
                {
                    continue;
                }
                // One email covers the whole group, so every grouped payment ID is marked with the
                // same EmailSentID. For example, an entry grouping payments 11 and 12 marks both
                // of them with that one sent email.
                foreach (var recurringPaymentID in emailModel.GroupedRecurringPaymentIDs)
                {
                    MembershipReportBusinessService.MarkMembershipRecurringPaymentEmailSent(emailSent.EmailSentID, recurringPaymentID);
                }

            }
        }

        /// <summary>
        /// Both price fields use the current culture's "C" currency format, so 25.5 becomes
        /// "$25.50" under en-US. The as-cast succeeds only for a MembershipDeclinedEmailModel; any
        /// other property or model type falls through to the base formatting.
        /// </summary>
        protected override string GetFormattedString<TModelType>(PropertyInfo property, TModelType model)
        {
            if (property.Name == PropertyHelper<MembershipDeclinedEmailModel>.GetPropertyName(emailModel => emailModel.MembershipPrice))
            {
                var membershipModel = model as MembershipDeclinedEmailModel;
                if (membershipModel != null)
                    return string.Format("{0:C}", membershipModel.MembershipPrice);
            }

            if (property.Name == PropertyHelper<MembershipDeclinedEmailModel>.GetPropertyName(emailModel => emailModel.MembershipRecurringPrice))
            {
                var membershipModel = model as MembershipDeclinedEmailModel;
                if (membershipModel != null)
                    return string.Format("{0:C}", membershipModel.MembershipRecurringPrice);
            }
            return base.GetFormattedString(property, model);
        }
    }
}
