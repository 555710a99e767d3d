using OrderImporter;

namespace AldaRio.Interfaces
{
    /// <summary>
    /// An order sent to the distributor's order service, together with the service reply and its error state.
    /// </summary>
    public interface IPOSubmitResponse
    {
        /// <summary>
        /// Order
        /// </summary>
        Order Order { get; set; }

        /// <summary>
        /// Error Code. 0 if order successfully inserted.
        /// </summary>
        int ErrorCode { get; set; }

        /// <summary>
        /// Error Message.
        /// </summary>
        string ErrorMessage { get; set; }

        /// <summary>
        /// Response Message
        /// </summary>
        OrderResponse OrderResponse { get; set; }
    }
}
