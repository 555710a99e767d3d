using OrderImporter;

namespace AldaRio.Model
{
    using Interfaces;

    /// <summary>
    /// Error Code and Error Message returned by new PO service
    /// </summary>
    public class POSubmitResponse : IPOSubmitResponse
    {
        /// <summary>
        /// Order
        /// </summary>
        public Order Order { get; set; }

        /// <summary>
        /// Error Code.0 if order successfully inserted.
        /// </summary>
        public int ErrorCode { get; set; }
        /// <summary>
        /// Error Message.
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Rsponse Message
        /// </summary>
        public OrderResponse OrderResponse { get; set; }
    }
}
