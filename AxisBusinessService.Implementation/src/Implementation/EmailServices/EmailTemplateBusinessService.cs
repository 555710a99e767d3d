/*
 * Manages reserved e-mail templates, meaning templates with a ReservedEmailTemplateID, and their
 * send schedules. All reads go through GetReservedEmailTemplatesModels, which projects those
 * templates in name order with their active schedules. Callers turn that projection into
 * dictionaries, a single model, or a list of time spans. UpdateEmailTemplate creates the template
 * for a reserved ID if none exists, copies the model's fields, then adds or changes schedules, and
 * saves everything in one SaveChanges. GetEmailRequest builds an HTML request from an active
 * template for a given recipient.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Excel.Common;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Model.Setup;

namespace AxisBusinessService.Implementation.EmailServices
{
    [Export(typeof(IEmailTemplateBusinessService))]
    public class EmailTemplateBusinessService : IEmailTemplateBusinessService
    {
        /// <summary>
        /// Reserved IDs must be unique across templates, since ToDictionary throws on a duplicate
        /// key; each value pairs the template's name with its Active flag.
        /// </summary>
        public IDictionary<int, KeyValuePair<string, bool>> GetReservedEmailTemplates()
        {
            using (var context = new TALLARIOEntities())
            {
                return GetReservedEmailTemplatesModels(context).ToDictionary(x => x.ReservedEmailTemplateID, x => new KeyValuePair<string, bool>(x.EmailName, x.Active));
            }
        }

        /// <summary>
        /// Same projection as above, with the keys widened to long and only the names kept.
        /// </summary>
        public IDictionary<long, string> GetEmailTemplateList()
        {
            using (var context = new TALLARIOEntities())
            {
                return GetReservedEmailTemplatesModels(context).ToDictionary(x => (long)x.ReservedEmailTemplateID, x => x.EmailName);
            }
        }

        /// <summary>
        /// Returns an empty model rather than null when no template has the reserved ID.
        /// </summary>
        public EmailTemplateModel GetEmailTemplateModel(long reservedEmailTemplateID)
        {
            using (var context = new TALLARIOEntities())
            {
                return GetReservedEmailTemplatesModels(context).FirstOrDefault(x => x.ReservedEmailTemplateID == reservedEmailTemplateID) ?? new EmailTemplateModel();
            }
        }

        /// <summary>
        /// Uses the caller's context and returns an empty sequence when no template has the
        /// reserved ID.
        /// </summary>
        public IEnumerable<TimeSpan> GetTimeSpans(TALLARIOEntities context, ReservedEmailTemplateID reservedTemplateID)
        {
            var templateModel = GetReservedEmailTemplatesModels(context).FirstOrDefault(x => x.ReservedEmailTemplateID == (int)reservedTemplateID);
            return templateModel == null ? Enumerable.Empty<TimeSpan>() : templateModel.EmailSchedules.Where(x => x.Active).Select(x => x.TimeSpan);

        }

        /// <summary>
        /// Inactive templates are included, with their Active flag copied, but only active
        /// schedules are. The .Value is reached only for rows that the null filter kept.
        /// </summary>
        private IQueryable<EmailTemplateModel> GetReservedEmailTemplatesModels(TALLARIOEntities context)
        {
            return context.EmailTemplates.Where(x => x.ReservedEmailTemplateID != null).OrderBy(i => i.EmailName).Select(emailTemplate => new EmailTemplateModel()
            {
                ReservedEmailTemplateID = emailTemplate.ReservedEmailTemplateID.Value,
                EmailTemplateID = emailTemplate.EmailTemplateID,
                Subject = emailTemplate.Subject,
                Body = emailTemplate.BodyText,
                EmailName = emailTemplate.EmailName,
                FromAddress = emailTemplate.FromAddress,
                ReplyToAddress = emailTemplate.ReplyToAddress,
                Active = emailTemplate.Active,
                EmailSchedules = emailTemplate.EmailSchedules.Where(x => x.Active).Select(schedule => new EmailScheduleModel()
                {
                    EmailScheduleID = schedule.EmailScheduleID,
                    Ticks = schedule.TimeSpanTicks
                })
            });
        }

        /// <summary>
        /// Templates are matched by reserved ID, not by EmailTemplateID.
        /// </summary>
        public void UpdateEmailTemplate(EmailTemplateModel emailTemplateModel)
        {
            using (var context = new TALLARIOEntities())
            {
                var emailTemplate = GetEmailTemplate(context, emailTemplateModel.ReservedEmailTemplateID);
                if (emailTemplate == null)
                {
                    // The initializer sets Active to true, but the model's value replaces it at
                    // once, so the model decides whether a new template is active.
                    emailTemplate = new EmailTemplate { Active = true, ReservedEmailTemplateID = emailTemplateModel.ReservedEmailTemplateID };
                    emailTemplate.SetCommonFields();
                    emailTemplate.Active = emailTemplateModel.Active;
                    context.EmailTemplates.Add(emailTemplate);

                }
                // Runs for both new and existing templates, so every editable field always takes
                // the model's value.
                UpdateEmailTemplate(emailTemplate, emailTemplateModel);
                UpdateEmailSchedules(context, emailTemplateModel.AllEmailSchedules, emailTemplate);
                // The template and all schedule changes are committed together in this single
                // save.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Matches each model schedule to a row by EmailScheduleID. An unknown ID that is active
        /// creates a new row attached through the navigation property, which works even while the
        /// template itself is unsaved. An unknown ID that is inactive is skipped. A known ID has
        /// its Active flag and ticks overwritten. For example, ID 0 marked active adds a row, and
        /// an existing ID marked inactive is deactivated, not deleted.
        /// </summary>
        private void UpdateEmailSchedules(TALLARIOEntities context, IEnumerable<EmailScheduleModel> emailSchedules, EmailTemplate emailTemplate)
        {
            foreach (var schedule in emailSchedules)
            {
                var emailSchedule = context.EmailSchedules.FirstOrDefault(sche => sche.EmailScheduleID == schedule.EmailScheduleID);
                if (emailSchedule == null && schedule.Active)
                {
                    emailSchedule = new EmailSchedule { Active = true };
                    emailSchedule.EmailTemplate = emailTemplate;
                    emailSchedule.SetCommonFields();
                    context.EmailSchedules.Add(emailSchedule);
                }
                if (emailSchedule != null)
                {
                    emailSchedule.Active = schedule.Active;
                    emailSchedule.TimeSpanTicks = schedule.Ticks;
                    emailSchedule.UpdateCommonFields();
                }
            }
        }

        /// <summary>
        /// Returns null unless an active template has the reserved ID. The subject and body are the
        /// template's raw text, IsHtmlBody is always true, and the recipient and customer come from
        /// the caller.
        /// </summary>
        public Model.Common.EmailRequest GetEmailRequest(ReservedEmailTemplateID templateID, string toAddress, int? customerID = null)
        {
            using (var context = new TALLARIOEntities())
            {
                var emailTemplate = context.EmailTemplates.FirstOrDefault(template => template.ReservedEmailTemplateID == (int)templateID && template.Active);
                if (emailTemplate == null) return null;
                return new Model.Common.EmailRequest()
                {
                    Body = emailTemplate.BodyText,
                    Subject = emailTemplate.Subject,
                    FromAddress = emailTemplate.FromAddress,
                    ReplyToAddress = emailTemplate.ReplyToAddress,
                    ToAddress = toAddress,
                    IsHtmlBody = true,
                    EmailTemplateID = emailTemplate.EmailTemplateID,
                    EmailName = emailTemplate.EmailName,
                    CustomerID = customerID
                };
            }

        }

        private void UpdateEmailTemplate(EmailTemplate emailTemplate, EmailTemplateModel emailTemplateModel)
        {
            emailTemplate.Subject = emailTemplateModel.Subject;
            emailTemplate.BodyText = emailTemplateModel.Body;
            emailTemplate.EmailName = emailTemplateModel.EmailName;
            emailTemplate.FromAddress = emailTemplateModel.FromAddress;
            emailTemplate.ReplyToAddress = emailTemplateModel.ReplyToAddress;
            emailTemplate.Active = emailTemplateModel.Active;
            emailTemplate.UpdateCommonFields();
        }

        /// <summary>
        /// Finds the template whether or not it is active, so an update can reactivate an inactive
        /// one.
        /// </summary>
        private EmailTemplate GetEmailTemplate(TALLARIOEntities context, long reservedTemplateID)
        {
            return context.EmailTemplates.FirstOrDefault(x => x.ReservedEmailTemplateID == reservedTemplateID);
        }
    }
}
