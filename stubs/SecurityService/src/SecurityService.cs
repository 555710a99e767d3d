/*
 * Stand-in for the security (sign-in) WCF service (contract ISecurityService in VALSAVEX.Services.Security.Contracts),
 * which is not in the tree: a plain one that lets the project's code run. It holds no employee database: an employee is
 * known here once SetPassword has given it a password, and the user name it signs in with is its employee id; any other
 * user name is refused as InvalidUserName. Passwords are kept as this host's hashes, in memory; roles, lock-outs,
 * expiry and the password-history policy are not kept.
 */
using System;
using System.Collections.Concurrent;
using System.ServiceModel;
using VALSAVEX.Services.Security.Contracts;

namespace VALSAVEX.Services.Security.Host
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SecurityService : ISecurityService
    {
        private readonly EncryptionService _encryption;
        private readonly ConcurrentDictionary<int, string> _passwordHashes = new ConcurrentDictionary<int, string>();

        public SecurityService(EncryptionService encryption)
        {
            _encryption = encryption;
        }

        public UserInfo AuthenticateUser(string userName, string password)
        {
            int employeeId;
            string hash;
            if (!int.TryParse(userName, out employeeId) || !_passwordHashes.TryGetValue(employeeId, out hash))
            {
                return new UserInfo { Roles = new Roles(), FailureReason = UserInfo.AuthenticationFailureReason.InvalidUserName };
            }

            return new UserInfo
            {
                EmployeeID = employeeId,
                Roles = new Roles(),
                FailureReason = hash == _encryption.Hash(password, null)
                    ? UserInfo.AuthenticationFailureReason.None
                    : UserInfo.AuthenticationFailureReason.InvalidPassword
            };
        }

        /// <summary>
        /// Not an operation of the contract, so no call reaches it over WCF.
        /// </summary>
        public UserInfo AuthenticateUser(string userName)
        {
            throw new NotSupportedException("AuthenticateUser(userName) is not an operation of the service.");
        }

        public bool SetPassword(int employeeId, string password)
        {
            _passwordHashes[employeeId] = _encryption.Hash(password, null);
            return true;
        }

        /// <summary>
        /// False for an employee that has no password here, or when the old password is given and
        /// does not match.
        /// </summary>
        public bool ChangePassword(ChangePasswordRequest changePasswordRequest)
        {
            string hash;
            if (!_passwordHashes.TryGetValue(changePasswordRequest.EmployeeId, out hash))
            {
                return false;
            }

            if (!string.IsNullOrEmpty(changePasswordRequest.OldPassword) && hash != _encryption.Hash(changePasswordRequest.OldPassword, null))
            {
                return false;
            }

            _passwordHashes[changePasswordRequest.EmployeeId] = _encryption.Hash(changePasswordRequest.NewPassword, null);
            return true;
        }
    }
}
