using OrderImporter;

namespace AldaRio.Model
{
    /// <summary>
    /// Error Code and Error Message returned by ASN service
    /// </summary>
    public class ASNResponse : Interfaces.IASNResponse
    {
        #region Public Properties
        /// <summary>
        /// ASN object 
        /// </summary>
        public ASN[] asn { get; set; }
        /// <summary>
        /// Error Code
        /// </summary>
        public int ErrorCode { get; set; }
        /// <summary>
        /// Error Message
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// LogMessage
        /// </summary>
        public string LogMessage { get; set; }
        #endregion
    }
}
