/*
 * Sends range-reservation emails for the reservations the range report service lists, and records
 * the sent email on each reservation. SendRangeReservationEmails sends once per listed
 * reservation, keyed by RangeReservationID, and marks the reservation only when a send result
 * comes back. GetData looks the key up in that same list. GetEmailAddress reads the customer's
 * preferred email from the database.
 */
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Interfaces.RangeServices;
using AxisBusinessService.Model.CustomerAdminModels;
using AxisBusinessService.Model.Emails;
using Microsoft.Practices.ServiceLocation;
using System;

namespace AxisBusinessService.Implementation.EmailServices
{
    /// <summary>
    /// Exported under the IEmail contract named "2" and under IRangeReservationEmail. Keys here are
    /// long rather than int.
    /// </summary>
    [Export("2", typeof (IEmail))]
    [Export(typeof (IRangeReservationEmail))]
    public class RangeReservationEmail : Email<RangeReservationEmailModel, long>, IRangeReservationEmail
    {
        [ImportingConstructor]
        public RangeReservationEmail(IEmailTemplateBusinessService emailTemplateBusinessService) : base(emailTemplateBusinessService)
        {
        }

        /// <summary>
        /// Returns true, like the membership-expiration email.
        /// </summary>
        public override bool AllowSchedules
        {
            get { return true; }
        }

        /// <summary>
        /// Resolved from the service locator on first use, then cached.
        /// </summary>
        private IRangeReportBusinessService _rangeReportBusinessService;
        private IRangeReportBusinessService RangeReportBusinessService
        {
            get { return _rangeReportBusinessService ?? (_rangeReportBusinessService = ServiceLocator.Current.GetInstance<IRangeReportBusinessService>()); }
        }

        protected override ReservedEmailTemplateID ReservedTemplateID
        {
            get { return ReservedEmailTemplateID.RangeReservation; }
        }

        /// <summary>
        /// Only reservations currently in the reminder list resolve; others give a null model.
        /// </summary>
        protected override RangeReservationEmailModel GetData(long key)
        {
            return RangeReportBusinessService.GetRangeReservationsForEmail().FirstOrDefault(x => x.RangeReservationID == key);
        }

        protected override Tuple<string, int> GetEmailAddress(long key)
        {
            using (var context = new TALLARIOEntities())
            {
                // The key is a lane reservation ID; a missing row or a customer without
                // a preferred email yields null.
                var model = context.RangeLaneReservations.FirstOrDefault(rlr => rlr.RangeLaneReservationID == key);
                return model == null || model.Customer.PreferredEmail == null ? null : new Tuple<string, int>(model.Customer.PreferredEmail.EmailAddr, model.CustomerID);
            }
        }

        public void SendRangeReservationEmails()
        {
            var data = RangeReportBusinessService.GetRangeReservationsForEmail();
            foreach (var emailModel in data)
            {
                // Unlike the membership emails, this sends through the current instance instead of
                // one taken from the service locator.
                var emailSent = SendEmail(emailModel.RangeReservationID, emailModel.PreferredEmail, emailModel.CustomerID);
                // Nothing is marked when the send result is null.
                if (emailSent != null)
                {
                    RangeReportBusinessService.MarkRangeReservationEmailSet(emailSent.EmailSentID, emailModel.RangeReservationID);
                }
            }
        }
    }
}
