using OrderImporter;

namespace AldaRio.Interfaces
{
    /// <summary>
    /// Carrier lookup reply from the distributor's order service, with its error state.
    /// </summary>
    public interface ICarrierResponse
    {
        /// <summary>
        /// May be null when the lookup fails.
        /// </summary>
        Carrier[] Carriers { get; set; }

        /// <summary>
        /// One readable "Code: x, Name: y" line per carrier.
        /// </summary>
        string CarrierCodes { get; set; }

        /// <summary>
        /// Error Code. 0 if the request succeeded.
        /// </summary>
        int ErrorCode { get; set; }

        /// <summary>
        /// Error Message.
        /// </summary>
        string ErrorMessage { get; set; }
    }
}
