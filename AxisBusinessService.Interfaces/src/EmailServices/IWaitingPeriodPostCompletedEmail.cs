namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// The e-mail telling a customer that a firearm's waiting period is over; the key is the waiting period detail id.
    /// </summary>
    public interface IWaitingPeriodPostCompletedEmail : IEmail<int>
    {
        /// <summary>
        /// Sends the e-mail for every waiting period that is over and not yet told.
        /// </summary>
        void SendWaitingPeriodPostCompletedEmails();
    }
}
