using System;
using System.Collections.Generic;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Model.Common;
using AxisBusinessService.Model.Setup;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// The e-mail templates and their send schedules.
    /// </summary>
    public interface IEmailTemplateBusinessService
    {
        /// <summary>
        /// Builds the request of the reserved template to the address; null when the template is missing or inactive.
        /// </summary>
        EmailRequest GetEmailRequest(ReservedEmailTemplateID templateID, string toAddress, int? customerID = null);

        /// <summary>
        /// The offsets from now at which the template's e-mails are due.
        /// </summary>
        IEnumerable<TimeSpan> GetTimeSpans(TALLARIOEntities context, ReservedEmailTemplateID reservedTemplateID);

        /// <summary>
        /// Keyed by reserved ID; value is the template name and whether it is active.
        /// </summary>
        IDictionary<int, KeyValuePair<string, bool>> GetReservedEmailTemplates();

        IDictionary<long, string> GetEmailTemplateList();

        EmailTemplateModel GetEmailTemplateModel(long reservedEmailTemplateID);

        /// <summary>
        /// Creates the template when none has this reserved ID, then applies the model's fields and
        /// schedules in one save.
        /// </summary>
        void UpdateEmailTemplate(EmailTemplateModel emailTemplateModel);
    }
}
