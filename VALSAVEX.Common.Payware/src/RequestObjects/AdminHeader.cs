using System;

namespace VALSAVEX.Common.Payware.RequestObjects
{
    /// <summary>
    /// AdminHeader – This is the header portion of the PW_Innovation object.
    /// </summary>
    public class AdminHeader
    {
        #region Public Properties
        /// <summary>
        /// RequestType 
        /// String – This field is always = “PW_Innovation”.
        /// </summary>
        public string RequestType { get; set; }
        /// <summary>
        /// FunctionType
        /// String – This is the secure software you are running.
        /// </summary>
        public string FunctionType { get; set; }
        /// <summary>
        /// CommandType 
        /// String – This is the transaction command. Valid commands are: Active, Cancel, Modify and Inquiry.
        /// </summary>
        public string CommandType { get; set; }
        #endregion
    }
}
