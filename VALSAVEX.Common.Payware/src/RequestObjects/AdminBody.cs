using AxisCommonModel.Payware.RequestObjects;

namespace VALSAVEX.Common.Payware.RequestObjects
{
    /// <summary>
    /// AdminBody – This is a complex field within PW_Innovation which consists of two components
    ///     <HEADER> - <AdminBodyHeader class>. This is a complex field which consists of all the components of the PCCMerchcod login. PCCMerchCod is a string value of which three different elements of Axium login information: <ClientID>, <MerchantKey> and <UserID, UserPassword>.
    /// </summary>
    public class AdminBody
    {
        #region Public Properties
        /// <summary>
        /// HEADER
        /// <AdminBodyHeader class>. This is a complex field which consists of all the components of the PCCMerchcod login. PCCMerchCod is a string value of which three different elements of Axium login information: <ClientID>, <MerchantKey> and <UserID, UserPassword>.
        /// </summary>
        private AdminBodyHeader _adminBodyHeader = new AdminBodyHeader();
        /// <summary>
        ///  
        /// </summary>
        public AdminBodyHeader HEADER
        {
            // A new AdminBody always has a header and a detail, so chained access such as
            // DETAIL.RECORD begins with non-null objects.
            get { return this._adminBodyHeader; }
            set { this._adminBodyHeader = value; }
        }

        /// <summary>
        /// DETAIL
        /// <Detail class> - This is a complex field consisting of RECORD information. This field is unique to FDC and will always = 1.
        /// </summary>
        private Detail _detail = new Detail();
        /// <summary>
        /// 
        /// </summary>
        public Detail DETAIL
        {
            // Setting this to null breaks the contract and customer population in PaywareRequest.
            get { return this._detail; }
            set { this._detail = value; }
        }
        #endregion
    }
}
