using OrderImporter;

namespace AldaRio.Interfaces
{
    /// <summary>
    /// Order acknowledgements returned by the distributor's order service, with its error state.
    /// </summary>
    public interface IAcknowledgementResponse
    {
        /// <summary>
        /// Order Response List
        /// </summary>
        Acknowledgments[] Acknowledgements { get; set; }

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
