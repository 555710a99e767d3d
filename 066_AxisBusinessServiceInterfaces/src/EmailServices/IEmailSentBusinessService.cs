using AxisBusinessService.Model.CustomerAdminModels;

namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// Records of the e-mails the store has sent.
    /// </summary>
    public interface IEmailSentBusinessService
    {
        EmailSentModel GetEmailSent(int emailSentID);
    }
}
