namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// The e-mail telling a member that a membership expires; the key is the membership member id.
    /// </summary>
    public interface IMembershipExpirationEmail : IEmail<int>
    {
        /// <summary>
        /// Sends the e-mail to every member whose membership expires by the template's schedule.
        /// </summary>
        void SendExpiringMembershipsEmails();
    }
}
