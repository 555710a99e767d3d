/*
 * Carries the authentication result to callers: the user's name, employee ID and roles, plus a
 * failure reason and a retry time. Every DataMember property crosses the wire.
 */
using System.Runtime.Serialization;

namespace VALSAVEX.Services.Security.Contracts
{
    [DataContract]
    public class UserInfo
    {
        public enum AuthenticationFailureReason
        {
            /// <summary>
            /// As the first member, None has value 0, the default FailureReason when nothing sets
            /// it.
            /// </summary>
            None,
            LockedOut,
            InvalidUserName,
            InvalidPassword,
            InvalidPasswordStrength,
            PasswordExpired
        }

        #region Properties

        [DataMember]
        public string FirstName { get; set; }
        [DataMember]
        public string LastName { get; set; }
        [DataMember]
        public int EmployeeID { get; set; }
        [DataMember]
        public Roles Roles { get; set; }
        [DataMember]
        public int TimeRemaingForRetry { get; set; }
        [DataMember]
        public AuthenticationFailureReason FailureReason { get; set; }

        #endregion
    }
}
