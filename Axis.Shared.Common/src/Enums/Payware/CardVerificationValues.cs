namespace Axis.Shared.Common.Enums.Payware
{
    /// <summary>
    /// Values for verifying a credit card matches the expected transaction.
    /// </summary>
    public enum CardVerificationValues
    {
        /// <summary>
        /// A valid CVV number is present and matches the expected value.
        /// </summary>
        Match = 77,

        /// <summary>
        /// A valid CVV number is present, but does not match the expected number.
        /// </summary>
        NoMatch = 78,

        /// <summary>
        /// The CVV number was not processed.
        /// </summary>
        NotProcessed = 80, // P

        /// <summary>
        /// There was no data present in the request. This is not used in testing.
        /// </summary>
        DataNotPresent = 83, // S

        /// <summary>
        /// An unknown value was returned.
        /// </summary>
        Unknown = 85
    }
}
