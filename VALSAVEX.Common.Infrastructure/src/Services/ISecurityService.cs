using VALSAVEX.Common.Infrastructure.Entities;

namespace VALSAVEX.Common.Infrastructure.Services
{
    /// <summary>
    /// Signs employees in and sets their passwords: "Local" works on the store database, "Service"
    /// through the security web service.
    /// </summary>
    public interface ISecurityService
    {
        UserInfo AuthenticateUser(string userName, string password);

        /// <summary>
        /// Signs in by quick login alone.
        /// </summary>
        UserInfo AuthenticateUser(string quickLogin);

        bool SetPassword(int employeeId, string password);

        /// <summary>
        /// Fails when the old password is wrong or the new one is among the last
        /// <paramref name="passwordPolicyLastUsed"/> passwords.
        /// </summary>
        bool ChangePassword(int employeeId, string oldPassword, string newPassword, int passwordPolicyLastUsed);
    }
}
