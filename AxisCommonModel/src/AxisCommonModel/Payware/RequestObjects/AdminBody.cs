/*
 * Body of an admin request: a HEADER carrying credentials and a DETAIL wrapping one record. Both
 * start as new instances, so nested values can be set straight away.
 */
namespace AxisCommonModel.Payware.RequestObjects
{
    public class AdminBody
    {
        //HEADER element
        private AdminBodyHeader _adminBodyHeader = new AdminBodyHeader();
        /// <summary>
        /// The setter can replace the instance, including with null.
        /// </summary>
        public AdminBodyHeader HEADER { get { return _adminBodyHeader; } set { _adminBodyHeader = value; } }

        //DETAIL element
        private Detail _detail = new Detail();
        public Detail DETAIL { get { return _detail; } set { _detail = value; } }
    }
}
