/*
 * Top of the admin request graph, pairing an AdminHeader with an AdminBody. Both are created on
 * construction, so a new request already has empty nested objects.
 */
namespace AxisCommonModel.Payware.RequestObjects
{
    public class AdminRequest
    {
        //HEADER element
        private AdminHeader _adminHeader = new AdminHeader();
        public AdminHeader AdminHeader { get { return _adminHeader; } set { _adminHeader = value; } }

        //BODY element
        private AdminBody _adminBody = new AdminBody();
        public AdminBody AdminBody { get { return _adminBody; } set { _adminBody = value; } }
    }
}
