namespace AxisBusinessService.Interfaces.Memberships
{
    /// <summary>
    /// The recurring payments of memberships billed by card.
    /// </summary>
    public interface IMembershipRecurringBusinessService
    {
        /// <summary>
        /// Creates the payment of every recurring membership whose next billing date has come.
        /// </summary>
        void GenerateRecurringPayments();

        /// <summary>
        /// Charges every payment not yet processed through the card on file and records the result.
        /// </summary>
        void ProcessRecurringMembershipPayments();
    }
}
