/*
 * Holds audit log event names and message templates for logins, logouts and report viewing.
 */
namespace AxisConstantLibrary
{
    public class ManualAuditMessages
    {
        public const string InvalidUserNameMessage = "Invalid Username {0}";
        public const string InvalidUserNamePasswordMessage = "Invalid password. Username {0}";
        public const string UserLockedoutMessage = "User locked out. Username {0}";
        public const string FailedLoginEvent = "Failed Login";
        public const string LoginSuccess = "Login Successful";
        public const string Username = "User name: {0}";
        public const string Logout = "Logout";
        /// <summary>
        /// Takes two arguments, start then end, and keeps two spaces around each label; the other
        /// templates take at most one {0}.
        /// </summary>
        public const string ViewingAuditReportForDates = "Start Date:  {0}  End Date:  {1}";
        public const string ViewingPaywareSetupScreen = "Viewing payware set up screen";
        public const string ViewingAuditLogReport = "Viewing audit log report";
    }
}
