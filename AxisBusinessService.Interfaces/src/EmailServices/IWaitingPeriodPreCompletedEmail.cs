namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// The e-mail telling a customer that a firearm's waiting period ends soon; the key is the waiting period detail id.
    /// </summary>
    public interface IWaitingPeriodPreCompletedEmail : IEmail<int>
    {
        /// <summary>
        /// Sends the e-mail for every waiting period that ends by the template's schedule and is not yet told.
        /// </summary>
        void SendWaitingPeriodPreCompletedEmails();
    }
}
