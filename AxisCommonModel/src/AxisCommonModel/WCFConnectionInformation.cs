/*
 * Holds the user ID, password and test flag for a WCF service connection.
 */
using Axis.Shared.Interfaces;

namespace AxisCommonModel
{
    public class WCFConnectionInformation : IWcfConnectionInformation
    {
        public string UserId { get; set; }

        public string Password { get; set; }

        public bool Test { get; set; }
    }
}
