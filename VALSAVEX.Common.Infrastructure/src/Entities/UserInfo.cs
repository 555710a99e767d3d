/*
 * Holds a user's name parts, employee ID, quick-login flag and roles, plus the reason
 * authentication failed and a retry wait value; it is plain data with no behaviour.
 */
using System.Collections.Generic;
using TALLARIO.DataLayer;

namespace VALSAVEX.Common.Infrastructure.Entities
{
    public class UserInfo
    {
        public UserInfo()
        {
        }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public int EmployeeID { get; set; }
        public bool IsQuickLogin { get; set; }
        public IList<Role> Roles { get; set; }

        public AuthenticationFailureReason FailureReason { get; set; }
        public int TimeRemaingForRetry { get; set; }

        public enum AuthenticationFailureReason
        {
            /// <summary>
            /// None is the enum's zero value, so a new instance reports no failure until
            /// FailureReason is set.
            /// </summary>
            None,
            LockedOut,
            InvalidUserName,
            InvalidPassword,
            InvalidPasswordStrength,
            PasswordExpired
        }
    }
}
