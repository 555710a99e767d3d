using OrderImporter;

namespace AldaRio.Model
{
    using Interfaces;
    /// <summary>
    /// Error Code and Error Message returned by ASN service
    /// </summary>
    public class AcknowledgementResponse : IAcknowledgementResponse
    {
        /// <summary>
        /// Order Response List
        /// </summary>
        public Acknowledgments[] Acknowledgements { get; set; }        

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
