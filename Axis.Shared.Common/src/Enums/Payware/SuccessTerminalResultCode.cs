namespace Axis.Shared.Common.Enums.Payware
{
    /// <summary>
    /// Known success codes for Payware transactions. Any other code should be treated as a failure.
    /// </summary>
    public enum SuccessTerminalResultCode
    {
        /// <summary>
        /// Generic success.
        /// </summary>
        Success = TerminalResultCode.Success,

        /// <summary>
        /// The Batch has been settled.
        /// </summary>
        Settled = TerminalResultCode.Settled,

        /// <summary>
        /// The transaction was captured, but not successfully authorized. For most uses, this is treated the same as a decline.
        /// </summary>
        Captured = TerminalResultCode.Captured,

        /// <summary>
        /// The transaction was approved.
        /// </summary>
        Approved = TerminalResultCode.Approved,

        /// <summary>
        /// The transaction was voided.
        /// </summary>
        Voided = TerminalResultCode.Voided,

        /// <summary>
        /// The transaction was completed. This is typically for an Online Payment Method, like PayPal. This usually involves a URL
        /// that redirects the customer's browser to an external payment processor.
        /// </summary>
        Completed = TerminalResultCode.Completed,

        /// <summary>
        /// Some of the transactions were settled, but not all. This is a rare occurance, during periods of high activity.
        /// </summary>
        PartCompleted = TerminalResultCode.PartCompleted
    }
}
