namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// The birthday greeting of a customer; the key is the customer id.
    /// </summary>
    public interface ICustomerBirthdayEmail : IEmail<int>
    {
        /// <summary>
        /// Sends the greeting to every customer whose birthday is due by the template's schedule.
        /// </summary>
        void SendBirthdayCustomersEmails();
    }
}
