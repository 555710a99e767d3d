/*
 * Holds the user name, password and URL for an FTP connection.
 */
using Axis.Shared.Interfaces;

namespace AxisCommonModel
{
    public class FTPConnectionInformation : IFtpConnectionInformation
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string URL { get; set; }
    }
}
