/*
 * Sends the membership-expiration email to members in the expiring list and records the sent email
 * against each member. SendExpiringMembershipsEmails resolves an IMembershipExpirationEmail from
 * the service locator and sends one email per expiring member. It marks that member with the
 * returned sent-email ID only when a send result comes back. GetData and GetEmailAddress are both
 * keyed by MembershipMemberID: the first picks the entry from the expiring list, and the second
 * reads the customer's preferred email from the database.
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
    /// Exported under the IEmail contract named "1" and under IMembershipExpirationEmail.
    /// </summary>
    [Export("1", typeof(IEmail))]
    [Export(typeof(IMembershipExpirationEmail))]
    public class MembershipExpirationEmail : Email<MembershipExpirationEmailModel, int>, IMembershipExpirationEmail
    {
        [ImportingConstructor]
        public MembershipExpirationEmail(IEmailTemplateBusinessService emailTemplateBusinessService) : base(emailTemplateBusinessService)
        {
        }

        /// <summary>
        /// Returns true, unlike the declined, sales-order and special-order emails.
        /// </summary>
        public override bool AllowSchedules
        {
            get { return true; }
        }

        protected override ReservedEmailTemplateID ReservedTemplateID
        {
            get { return ReservedEmailTemplateID.MembershipExpiration; }
        }

        /// <summary>
        /// Resolved from the service locator on first use, then cached for the life of this
        /// instance.
        /// </summary>
        private IMembershipReportBusinessService _membershipReportBusinessService;
        private IMembershipReportBusinessService MembershipReportBusinessService
        {
            get { return _membershipReportBusinessService ?? (_membershipReportBusinessService = ServiceLocator.Current.GetInstance<IMembershipReportBusinessService>()); }
        }

        /// <summary>
        /// Runs the whole expiring query on each call and returns the first entry for the member,
        /// or null when the member is not in the list.
        /// </summary>
        protected override MembershipExpirationEmailModel GetData(int key)
        {
            return MembershipReportBusinessService.GetExpiringMembersForEmail().FirstOrDefault(x => x.MembershipMemberID == key);
        }

        protected override Tuple<string, int> GetEmailAddress(int key)
        {
            using (var context = new TALLARIOEntities())
            {
                var model = context.MembershipMembers.FirstOrDefault(mm => mm.MembershipMemberID == key);
                // A missing member or a member without a preferred email returns null.
                if (model == null || model.Customer.PreferredEmail == null)
                {
                    return null;
                }
                return new Tuple<string, int>(model.Customer.PreferredEmail.EmailAddr, model.CustomerID);
            }
        }

        public void SendExpiringMembershipsEmails()
        {
            // Resolved on every call, so sending goes through the container's instance rather than
            // this object.
            var membershipExpirationEmail = ServiceLocator.Current.GetInstance<IMembershipExpirationEmail>();
            var data = MembershipReportBusinessService.GetExpiringMembersForEmail();
            foreach (var emailModel in data)
            {
                var emailSent = membershipExpirationEmail.SendEmail(emailModel.MembershipMemberID, emailModel.PreferredEmail, emailModel.CustomerID);
                // A null send result leaves the member unmarked. Entries are not grouped here, so
                // each email marks exactly one member ID.
                if (emailSent != null)
                {
                    MembershipReportBusinessService.MarkMembershipMemberEmailSent(emailSent.EmailSentID, emailModel.MembershipMemberID);
                }
            }
        }

        /// <summary>
        /// MembershipPrice and MembershipRecurringPrice use the current culture's currency format,
        /// so 9.99 becomes "$9.99" under en-US. Any other property, or a model of another type,
        /// falls through to the base formatting.
        /// </summary>
        protected override string GetFormattedString<TModelType>(PropertyInfo property, TModelType model)
        {
            if (property.Name == PropertyHelper<MembershipExpirationEmailModel>.GetPropertyName(emailModel => emailModel.MembershipPrice))
            {
                var membershipModel = model as MembershipExpirationEmailModel;
                if (membershipModel != null)
                    return string.Format("{0:C}", membershipModel.MembershipPrice);
            }

            if (property.Name == PropertyHelper<MembershipExpirationEmailModel>.GetPropertyName(emailModel => emailModel.MembershipRecurringPrice))
            {
                var membershipModel = model as MembershipExpirationEmailModel;
                if (membershipModel != null)
                    return string.Format("{0:C}", membershipModel.MembershipRecurringPrice);
            }
            return base.GetFormattedString(property, model);
        }
    }
}
