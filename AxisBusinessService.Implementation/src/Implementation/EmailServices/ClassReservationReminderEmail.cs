/*
 * Sends class-reservation reminder e-mails. SendClassReservationEmails walks the reminders that
 * the class maintenance service reports and sends one e-mail per reservation, keyed by the
 * reservation ID. When SendEmail returns a result, it records the sent e-mail's ID against that
 * reservation. The overrides supply the reserved template, the reminder model for a reservation
 * ID, the customer's preferred address and customer ID, and the formatting of the date, time and
 * phone fields. The class maintenance service is resolved from the service locator on first use
 * and then cached.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Enums;
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Interfaces.Education;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Model.Emails;
using Microsoft.Practices.ServiceLocation;

namespace AxisBusinessService.Implementation.EmailServices
{
    [Export("4", typeof(IEmail))]
    [Export(typeof(IClassReservationReminderEmail))]
    public class ClassReservationReminderEmail : Email<ClassReservationReminderEmailModel, int>, IClassReservationReminderEmail
    {
        /// <summary>
        /// Holds the class maintenance service once the ClassMaintenanceBusinessService property
        /// has resolved it, and stays null until then.
        /// </summary>
        private IClassMaintenanceBusinessService _classMaintenanceBusinessService;

        /// <summary>
        /// Used by MEF to build the part; the template service is handed straight to the Email base
        /// class.
        /// </summary>
        [ImportingConstructor]
        public ClassReservationReminderEmail(IEmailTemplateBusinessService emailTemplateBusinessService) : base(emailTemplateBusinessService)
        {
        }

        protected override ReservedEmailTemplateID ReservedTemplateID
        {
            get { return ReservedEmailTemplateID.ClassReservationReminder; }
        }

        /// <summary>
        /// Returns true, so this e-mail reports that it can be scheduled; the birthday e-mail
        /// returns false.
        /// </summary>
        public override bool AllowSchedules
        {
            get { return true; }
        }

        /// <summary>
        /// The key is a RangeClassReservationID, and the model comes entirely from the class
        /// maintenance service.
        /// </summary>
        protected override ClassReservationReminderEmailModel GetData(int key)
        {
            return ClassMaintenanceBusinessService.GetClassReservationRemindersForEmail(key);
        }

        protected override Tuple<string, int> GetEmailAddress(int key)
        {
            // A new context is opened for each call, so the Customer and PreferredEmail navigation
            // properties are read before the using block disposes it.
            using (var context = new TALLARIOEntities())
            {
                var classReservation = context.RangeClassReservations.FirstOrDefault(rcr => rcr.RangeClassReservationID == key);
                // Returns null for an unknown reservation or a customer without a preferred e-mail;
                // the customer ID comes from the reservation, not the e-mail.
                return classReservation == null || classReservation.Customer.PreferredEmail == null ? null : new Tuple<string, int>(classReservation.Customer.PreferredEmail.EmailAddr, classReservation.CustomerID);
            }
        }

        private IClassMaintenanceBusinessService ClassMaintenanceBusinessService
        {
            // The first call asks the service locator for the service and stores it; later calls
            // reuse the stored instance.
            get { return _classMaintenanceBusinessService ?? (_classMaintenanceBusinessService = ServiceLocator.Current.GetInstance<IClassMaintenanceBusinessService>()); }
        }

        /// <summary>
        /// Matches the property's name against names taken from lambda expressions, so renaming a
        /// model property keeps these branches in step. A branch applies only when the model really
        /// is a ClassReservationReminderEmailModel; otherwise control falls through to the next
        /// check and finally to the base formatting.
        /// </summary>
        protected override string GetFormattedString<TModelType>(System.Reflection.PropertyInfo property, TModelType model)
        {
            if (property.Name == PropertyHelper<ClassReservationReminderEmailModel>.GetPropertyName(emailModel => emailModel.ClassDate))
            {
                var classReservationModel = model as ClassReservationReminderEmailModel;
                if (classReservationModel != null)
                {
                    // In "MM/dd/yyyy", the "/" is the current culture's date separator, so the
                    // output is a two-digit month, a two-digit day and a four-digit year joined by
                    // that separator.
                    return string.Format("{0:MM/dd/yyyy}", classReservationModel.ClassDate);
                }
            }
            if (property.Name == PropertyHelper<ClassReservationReminderEmailModel>.GetPropertyName(emailModel => emailModel.ClassTime))
            {
                var classReservationModel = model as ClassReservationReminderEmailModel;
                if (classReservationModel != null)
                {
                    // "t" is the current culture's short time pattern, so the result has hours and
                    // minutes but no seconds.
                    return string.Format("{0:t}", classReservationModel.ClassTime);
                }
            }

            if (property.Name == PropertyHelper<ClassReservationReminderEmailModel>.GetPropertyName(emailModel => emailModel.ContactPhone))
            {
                var classReservationModel = model as ClassReservationReminderEmailModel;
                if (classReservationModel != null)
                {
                    return PhoneParser.Parse(classReservationModel.ContactPhone);
                }
            }
            // Every other property, and any model of another type, uses the base class's
            // formatting.
            return base.GetFormattedString(property, model);
        }

        /// <summary>
        /// Each reminder is sent with its reservation ID as the key, plus the reminder's own
        /// preferred address and customer ID. A null result leaves the reservation unmarked.
        /// </summary>
        public void SendClassReservationEmails()
        {
            foreach (var classReservation in ClassMaintenanceBusinessService.GetClassReservationReminders())
            {
                var emailSentModel = SendEmail(classReservation.RangeClassReservationID, classReservation.PreferredEmail, classReservation.CustomerID);
                if (emailSentModel != null)
                {
                    // Links the logged e-mail to the reservation, and only after a send has
                    // produced a logged e-mail.
                    ClassMaintenanceBusinessService.MarkClassReservationEmailSent(emailSentModel.EmailSentID, classReservation.RangeClassReservationID);
                }
            }
        }
    }
}
