namespace VALSAVEX.Common.Payware.RequestObjects
{
    /// <summary>
    /// AdminBodyHeader – This is a complex field within AdminBody which consists of all the components of the PCCMerchcod login. PCCMerchCod is a string value of which three different elements of Axium login information: <ClientID>, <MerchantKey> and <UserID, UserPassword>.
    /// </summary>
    public class AdminBodyHeader
    {
        #region Public Properties
        /// <summary>
        /// Client_ID
        /// </summary>
        public string Client_ID { get; set; }
        /// <summary>
        /// MERCHANTKEY
        /// </summary>
        public string MERCHANTKEY { get; set; }
        /// <summary>
        /// USERID
        /// </summary>
        public string USERID { get; set; }
        /// <summary>
        /// USERPWD
        /// </summary>
        public string USERPWD { get; set; }
        #endregion
    }
}
