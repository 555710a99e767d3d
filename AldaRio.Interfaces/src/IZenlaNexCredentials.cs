namespace AldaRio.Interfaces
{
    /// <summary>
    /// Customer login sent to the order service, plus an error code and message so a failed
    /// credential check can be reported on the same object.
    /// </summary>
    public interface IZenlaNexCredentials
    {
        /// <summary>
        /// Login Password
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// CustomerId
        /// </summary>
        string CustomerId { get; set; }

        /// <summary>
        /// Custom Error Code
        /// </summary>
        int ErrorCode { get; set; }

        /// <summary>
        /// Custom Error message
        /// </summary>
        string ErrorMessage { get; set; }

        /// <summary>
        /// True selects the QA endpoints instead of the production endpoint.
        /// </summary>
        bool TestEndPoint { get; set; }
    }
}
