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

        /// <summary>
        /// Charges the recurring-billing contract of the customer instead of a card.
        /// </summary>
        void SetRecurring(string customerId, string contractId);

        void SetAmount(string amount);

        void SetInvoiceNumber(string invoiceNumber);

        /// <summary>
        /// Runs the transaction set up; the outcome is read from IsApproved and ResultCode.
        /// </summary>
        bool RunTransaction();

        bool IsApproved();

        string ResultCode { get; }

        string AuthCode { get; }
    }
}
