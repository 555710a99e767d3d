/*
 * Handles logins, password changes and symmetric encryption locally, with no remote service, and
 * is registered with MEF under the name "Local". Password methods load the active employee through
 * TALLARIOEntities and hash with the Enterprise Library CryptographyManager. Each method then
 * stores the hash and saves in one SaveChanges call. ChangePassword also checks reuse against
 * recent PasswordHistory rows, verifies the old password, and writes history rows before it saves.
 * Encrypt, Decrypt and Hash use the caller's provider name, or fall back to the constants below
 * when it is null or empty.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisExceptionTypes;
using VALSAVEX.Common.Infrastructure.Entities;
using VALSAVEX.Common.Infrastructure.Security;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Security.Cryptography;

namespace VALSAVEX.Common.Infrastructure.Services
{
    /// <summary>
    /// The contract name and the "Name" metadata are both "Local", so importers can pick this class
    /// over the "Service" export of the same interface.
    /// </summary>
    [Export("Local", typeof(ISecurityService))]
    [ExportMetadata("Name", "Local")]
    public class SecurityImplementation : ISecurityService, IEncryptionService
    {
        /// <summary>
        /// These are the defaults for Hash and Encrypt, and every stored employee hash is made and
        /// checked with this provider. The reuse check compares hash strings directly, so it only
        /// finds a match when this provider yields the same string for the same input.
        /// </summary>
        private const string HashProvider = "MD5Cng";
        private const string EncryptionProvider = "AesManaged";

        public UserInfo AuthenticateUser(string userName, string password)
        {
            // Both overloads pass their arguments to an Authentication instance and return its
            // result unchanged.
            var service =
                new Authentication(userName, password);

            return service.AuthenticateUser();
        }

        public UserInfo AuthenticateUser(string quickLogin)
        {
            var service =
                new Authentication(quickLogin);

            return service.AuthenticateUser();
        }

        public bool SetPassword(int employeeId, string password)
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                // Inactive or unknown employees give false with nothing written.
                var info =
                    context.Employees.FirstOrDefault(e => e.Active && e.EmployeeID == employeeId);

                if (info == null)
                    return false;

                var cryptoProvider = EnterpriseLibraryContainer.Current.GetInstance<CryptographyManager>();

                // SetPassword does not check an old password and adds no PasswordHistory row.
                info.PasswordHashed = cryptoProvider.CreateHash(HashProvider, password);
                // Clearing PasswordEncrypted leaves the hash as the only stored form of the
                // password.
                info.PasswordEncrypted = string.Empty;
                info.PasswordDate = DateTime.Now;

                context.SaveChanges();

                return true;
            }
        }

        /// <summary>
        /// The steps run in a fixed order: hash the new password, check reuse, verify the old
        /// password, write history, update the employee, then save. Because the reuse check comes
        /// first, a reused password throws even when the old password is wrong.
        /// </summary>
        public bool ChangePassword(int employeeId, string oldPassword, string newPassword, int passwordPolicyLastUsed)
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                var info =
                    context.Employees.FirstOrDefault(e => e.Active && e.EmployeeID == employeeId);

                if (info == null)
                    return false;

                var cryptoProvider = EnterpriseLibraryContainer.Current.GetInstance<CryptographyManager>();

                var passwordHashed = cryptoProvider.CreateHash(HashProvider, newPassword);

                // Validate if new password is already used based on password policy
                if (passwordPolicyLastUsed > 0)
                {
                    // For example, a policy value of 3 takes the three newest history hashes by
                    // UpdateDateTime. The current hash is also compared, so up to four prior
                    // values are rejected. A value of 0 or less skips the check entirely.
                    var lastPasswordsUsed =
                        context.PasswordHistory.Where(x => x.EmployeeID == employeeId)
                            .OrderByDescending(x => x.UpdateDateTime)
                            .Take(passwordPolicyLastUsed)
                            .Select(x => x.PasswordHashed)
                            .ToList();

                    if ((lastPasswordsUsed.Any(lastPasswordUsed => lastPasswordUsed == passwordHashed)
                        || info.PasswordHashed == passwordHashed)
                        )
                    {
                        throw new BusinessServiceException(
                            "Unable to use previous password. Please select a different password");
                    }
                }

                // A null or empty oldPassword skips verification, so the change goes ahead without
                // the old password.
                if (!string.IsNullOrEmpty(oldPassword) && cryptoProvider.CompareHash(HashProvider,
                        oldPassword, info.PasswordHashed) == false)
                {
                    return false;
                }

                // Save the old password into history, if it has not been saved before
                if (!context.PasswordHistory.Any(x => x.PasswordHashed == info.PasswordHashed && x.EmployeeID == employeeId))
                {
                    var savedPassword = new PasswordHistory()
                    {
                        EmployeeID = employeeId,
                        UpdateDateTime = DateTime.Now,
                        PasswordHashed = info.PasswordHashed
                    };
                    context.PasswordHistory.Add(savedPassword);
                }

                info.PasswordHashed = passwordHashed;
                info.PasswordEncrypted = string.Empty;
                info.PasswordDate = DateTime.Now;

                // The new hash goes into history right away, so the next change counts it among
                // the last N passwords.
                var newPasswordSaved = new PasswordHistory()
                {
                    EmployeeID = employeeId,
                    UpdateDateTime = DateTime.Now,
                    PasswordHashed = passwordHashed
                };
                context.PasswordHistory.Add(newPasswordSaved);

                // The history rows and the employee update are committed together in one save.
                context.SaveChanges();

                return true;
            }
        }

        public string Encrypt(string data, string providerName)
        {
            var cryptoManager =
                    EnterpriseLibraryContainer.Current.GetInstance<CryptographyManager>();

            // A null or empty provider name falls back to AesManaged. Decrypt applies the same
            // default, so data encrypted with the default can be decrypted with the default.
            return
                cryptoManager.EncryptSymmetric(string.IsNullOrEmpty(providerName)
                    ? EncryptionProvider
                    : providerName, data);
        }

        public string Decrypt(string data, string providerName)
        {
            var cryptoManager =
                    EnterpriseLibraryContainer.Current.GetInstance<CryptographyManager>();

            return
                cryptoManager.DecryptSymmetric(string.IsNullOrEmpty(providerName)
                    ? EncryptionProvider
                    : providerName, data);
        }
        public string Hash(string data, string providerName)
        {
            var cryptoManager =
                    EnterpriseLibraryContainer.Current.GetInstance<CryptographyManager>();

            return
                cryptoManager.CreateHash(string.IsNullOrEmpty(providerName)
                    ? HashProvider
                    : providerName, data);
        }
    }
}
