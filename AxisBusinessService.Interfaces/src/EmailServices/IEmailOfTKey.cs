using AxisBusinessService.Model.CustomerAdminModels;

namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// An e-mail about one record, identified by its key.
    /// </summary>
    public interface IEmail<TKey> : IEmail
    {
        /// <summary>
        /// Sends the e-mail to the record's own address; null when it has none or nothing was sent.
        /// </summary>
        EmailSentModel SendEmail(TKey key);

        /// <summary>
        /// Sends the e-mail about the record to the given address; null when nothing was sent.
        /// </summary>
        EmailSentModel SendEmail(TKey key, string toAddress, int? customerID = null);
    }
}
