using OrderImporter;

namespace AldaRio.Interfaces
{
    /// <summary>
    /// Advance shipping notices returned by the distributor's order service, with its error state.
    /// </summary>
    public interface IASNResponse
    {
        /// <summary>
        /// ASN object
        /// </summary>
        ASN[] asn { get; set; }

        /// <summary>
        /// Error Code
        /// </summary>
        int ErrorCode { get; set; }

        /// <summary>
        /// Error Message
        /// </summary>
        string ErrorMessage { get; set; }

        /// <summary>
        /// Text gathered while the notices were processed.
        /// </summary>
        string LogMessage { get; set; }
    }
}
