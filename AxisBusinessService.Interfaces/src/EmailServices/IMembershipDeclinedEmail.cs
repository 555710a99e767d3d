namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// The e-mail telling a member that a recurring membership payment was declined; the key is the recurring payment id.
    /// </summary>
    public interface IMembershipDeclinedEmail : IEmail<int>
    {
        /// <summary>
        /// Sends the e-mail for every declined payment not yet told.
        /// </summary>
        void SendDeclinedMembershipsEmails();
    }
}
