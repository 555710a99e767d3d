using AxisBusinessService.Model.Common;
using AxisBusinessService.Model.CustomerAdminModels;

namespace AxisBusinessService.Interfaces.Common
{
    /// <summary>
    /// Sends an e-mail through the store's mail settings.
    /// </summary>
    public interface ISendMail
    {
        /// <summary>
        /// Sends the e-mail and returns the record of the send.
        /// </summary>
        EmailSentModel SendEmail(EmailRequest emailRequest);
    }
}
