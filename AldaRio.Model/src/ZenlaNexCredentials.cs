namespace AldaRio.Model
{
    using AldaRio.Interfaces;
    /// <summary>
    /// Holds the customer login sent to the order service, plus an error code and message so a
    /// failed credential check can be reported on the same object.
    /// </summary>
    public class ZenlaNexCredentials : IZenlaNexCredentials
    {        
        /// <summary>
        /// Backing field for TestEndPoint; defaults to false, so the normal endpoint is used unless
        /// a caller sets it.
        /// </summary>
        private bool _testEndPoint;

        /// <summary>
        /// Login Password
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// CustomerId 
        /// </summary>
        public string CustomerId { get; set; }
        /// <summary>
        /// Custom Error Code
        /// </summary>
        public int ErrorCode { get; set; }
        /// <summary>
        /// Custom Error message
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// if TestEndPoint is true then it will generate different list from end point. Its only for testing.
        /// </summary>
        public bool TestEndPoint
        {
            get
            {
                return _testEndPoint;
            }

            set
            {
                _testEndPoint = value;
            }
        }
    }
}
