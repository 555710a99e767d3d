namespace Axis.Shared.Interfaces
{
    /// <summary>
    /// The payment terminal and its processing host.
    /// </summary>
    public interface IPaywareTerminal
    {
        /// <summary>
        /// Sends an XML admin request (e.g. a recurring-billing contract) to the host, to the
        /// recurring-setup URL when useRecurringSetupUrl is set; true when the host accepted it.
        /// </summary>
        bool ProcessRequest(string xmlRequest, bool useRecurringSetupUrl);

        /// <summary>
        /// Clears the terminal for the next transaction.
        /// </summary>
        void Clear();
    }
}
