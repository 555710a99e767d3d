using AxisBusinessService.Model.CustomerAdminModels;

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
    }
}
