using System.Collections.Generic;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Model.CustomerAdminModels;
using UIModels;

namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// The record of the e-mails sent.
    /// </summary>
    public interface IEmailSentBusinessService
    {
        EmailSentModel GetEmailSent(int emailSentID);

        /// <summary>
        /// Stores the record of a sent e-mail and returns its id.
        /// </summary>
        int AddEmailSent(EmailSentModel model);

        IList<EmailSentModel> GetEmailSentByDateRange(DateRangeModel dateRange);

        void UpdateEmailSentStatus(int emailSentID, EmailStatusEnum status);
    }
}
