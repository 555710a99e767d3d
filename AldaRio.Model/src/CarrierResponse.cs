using OrderImporter;

namespace AldaRio.Model
{
    using AldaRio.Interfaces;
    /// <summary>
    /// Carrier lookup reply; ErrorCode and ErrorMessage report failure alongside the carrier data.
    /// </summary>
    public class CarrierResponse : ICarrierResponse
    {
        /// <summary>
        /// May be null when the lookup fails.
        /// </summary>
        public Carrier[] Carriers { get; set; }
        public string CarrierCodes { get; set; }

        /// <summary>
        /// Error Code.0 if order successfully inserted.
        /// </summary>
        public int ErrorCode { get; set; }
        /// <summary>
        /// Error Message.
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
