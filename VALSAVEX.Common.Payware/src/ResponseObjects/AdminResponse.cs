namespace VALSAVEX.Common.Payware.ResponseObjects
{
    /// <summary>
    /// AdminResponse – This is the response returned for an admin request.
    /// </summary>
    public class AdminResponse
    {
        #region Public Properties
        /// <summary>
        /// Status_Code
        /// Numeric – 1 is success, 0 is error.
        /// </summary>
        public int Status_Code { get; set; }
        /// <summary>
        /// Message
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// ErrorID
        /// </summary>
        public string ErrorID { get; set; }
        /// <summary>
        /// ErrorNumber
        /// </summary>
        public string ErrorNumber { get; set; }
        #endregion
    }
}
