namespace VALSAVEX.Common.Payware.RequestObjects
{
    /// <summary>
    /// AdminRequest – This is a complex field which consists of two components
    ///     <ADMINHEADER> - <AdminHeader class>
    ///     <ADMINBODY> - <AdminRequestBody class>
    /// </summary>
    public class AdminRequest
    {
        #region Public Properties
        #region AdminHeader
        /// <summary>
        /// ADMINHEADER
        /// <AdminHeader class> – This is the header portion of the PW_Innovation object.
        /// </summary>
        private AdminHeader _adminHeader = new AdminHeader();
        /// <summary>
        /// 
        /// </summary>
        public AdminHeader AdminHeader
        {
            // Both parts are created eagerly, so a new request can be filled without null checks.
            get { return this._adminHeader; }
            set { this._adminHeader = value; }
        }
        #endregion
        /// <summary>
        /// ADMINBODY
        /// <AdminBody class> - This is the body portion of the PW_Innovation object and is a complex field which consists of two components, <HEADER> the AdminBodyHeader information and <DETAIL>.
        /// </summary>
        private AdminBody _adminBody = new AdminBody();
        /// <summary>
        /// 
        /// </summary>
        public AdminBody AdminBody
        {
            // Setting this to null makes the body header, customer and contract setters throw.
            get { return this._adminBody; }
            set { this._adminBody = value; }
        }
        #endregion
    }
}
