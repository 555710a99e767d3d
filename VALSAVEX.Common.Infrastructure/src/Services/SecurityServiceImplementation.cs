/*
 * Serves the same security and encryption calls as the local implementation by forwarding each one
 * over a WCF channel, and is registered with MEF under the name "Service". The constructor
 * registers AutoMapper maps that turn the service's UserInfo and Role contract types into the
 * local entity types. Every method follows the same sequence: open the channel, make the remote
 * call, and return the result, mapped where needed. On any exception it logs, aborts the channel
 * and rethrows, and the finally block then closes the channel on both paths. One channel per
 * interface is held for the life of the instance and reused by every call on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Logging;
using AutoMapper;
using VALSAVEX.Common.Infrastructure.Entities;
using VALSAVEX.Services.Encryption.Client;
using VALSAVEX.Services.Security.Contracts;

namespace VALSAVEX.Common.Infrastructure.Services
{
    //Note: By implementing both of the ISecurityService & IEncryptionService interfaces in one class this means
    //that only one class is required for both security and encryption related functions.
    [Export("Service", typeof(ISecurityService))]
    [ExportMetadata("Name", "Service")]
    public class SecurityServiceImplementation : ISecurityService, IEncryptionService
    {
        /// <summary>
        /// Each channel is created once per instance and shared by all methods using that
        /// interface. Security calls go through the first channel, and Encrypt, Decrypt and Hash go
        /// through the second.
        /// </summary>
        private readonly WCFChannel<VALSAVEX.Services.Security.Contracts.ISecurityService> _securityChannel =
            new WCFChannel<VALSAVEX.Services.Security.Contracts.ISecurityService>("SecurityService");

        private readonly WCFChannel<VALSAVEX.Services.Security.Contracts.IEncryptionService> _encryptionChannel =
            new WCFChannel<VALSAVEX.Services.Security.Contracts.IEncryptionService>("EncryptionService");

        public SecurityServiceImplementation()
        {
            // The maps are registered on the static Mapper, so each new instance registers them
            // again. Ignored members are left at their default values on every Role produced from
            // a contract Role.
            Mapper.CreateMap<VALSAVEX.Services.Security.Contracts.Role, TALLARIO.DataLayer.Role>()
                .ForMember(dest => dest.CompanyID, opt => opt.Ignore())
                .ForMember(dest => dest.StoreID, opt => opt.Ignore())
                .ForMember(dest => dest.UpdateUserID, opt => opt.Ignore())
                .ForMember(dest => dest.UpdateDateTime, opt => opt.Ignore())
                .ForMember(dest => dest.UpdateMachineName, opt => opt.Ignore())
                .ForMember(dest => dest.EmployeeXRoles, opt => opt.Ignore())
                .ForMember(dest => dest.Error, opt => opt.Ignore())
                .ForMember(dest => dest.IsValid, opt => opt.Ignore());

            // Roles are converted by RolesResolver, which maps each item with the Role map above.
            // That map must therefore be registered before a UserInfo is mapped.
            Mapper.CreateMap<VALSAVEX.Services.Security.Contracts.UserInfo, Entities.UserInfo>()
                .ForMember(dest => dest.Roles,
                    opt =>
                        opt.ResolveUsing<RolesResolver>().FromMember(source => source.Roles));
        }

        public VALSAVEX.Common.Infrastructure.Entities.UserInfo AuthenticateUser(string userName, string password)
        {
            try
            {
                // OpenChannel runs inside the try, so a failure to open is also logged and aborted
                // before it propagates.
                _securityChannel.OpenChannel();

                // The contract UserInfo is turned into the local entity here, with its role list
                // converted item by item through RolesResolver.
                return Mapper.Map<VALSAVEX.Services.Security.Contracts.UserInfo, VALSAVEX.Common.Infrastructure.Entities.UserInfo>(
                    _securityChannel.Client.AuthenticateUser(userName, password));
            }
            catch (Exception ex)
            {
                LogManager.WriteException(ex, "Exception Occurred:");
                // Because of the bare throw, the caller sees the original exception after the
                // channel is aborted. The finally block still calls CloseChannel afterwards.
                _securityChannel.AbortChannel();

                throw;
            }
            finally
            {
                _securityChannel.CloseChannel();
            }
        }

        public VALSAVEX.Common.Infrastructure.Entities.UserInfo AuthenticateUser(string userName)
        {
            try
            {
                _securityChannel.OpenChannel();

                // This overload sends only the single string to the service's one-argument
                // AuthenticateUser.
                return Mapper.Map<VALSAVEX.Services.Security.Contracts.UserInfo, VALSAVEX.Common.Infrastructure.Entities.UserInfo>(_securityChannel.Client.AuthenticateUser(userName));
            }
            catch (Exception ex)
            {
                LogManager.WriteException(ex, "Exception Occurred:");
                _securityChannel.AbortChannel();

                throw;
            }
            finally
            {
                _securityChannel.CloseChannel();
            }
        }

        public bool SetPassword(int employeeId, string password)
        {
            try
            {
                _securityChannel.OpenChannel();

                // The boolean comes straight from the service with no local checks.
                return _securityChannel.Client.SetPassword(employeeId, password);
            }
            catch (Exception ex)
            {
                LogManager.WriteException(ex, "Exception Occurred:");
                _securityChannel.AbortChannel();

                throw;
            }
            finally
            {
                _securityChannel.CloseChannel();
            }
        }

        /// <summary>
        /// The optional policy count defaults to 0 and travels with the employee id and both
        /// passwords in one ChangePasswordRequest.
        /// </summary>
        public bool ChangePassword(int employeeId, string oldPassword, string newPassword, int passwordPolicyLastUsed = 0)
        {
            try
            {
                _securityChannel.OpenChannel();

                var request = new ChangePasswordRequest()
                {
                    EmployeeId = employeeId,
                    OldPassword = oldPassword,
                    NewPassword = newPassword,
                    PasswordPolicyLastUsed = passwordPolicyLastUsed
                };

                // Whatever the service returns, or throws, reaches the caller unchanged apart from
                // the logging and abort in catch.
                return _securityChannel.Client.ChangePassword(request);
            }
            catch (Exception ex)
            {
                LogManager.WriteException(ex, "Exception Occurred:");
                _securityChannel.AbortChannel();

                throw;
            }
            finally
            {
                _securityChannel.CloseChannel();
            }
        }

        public string Encrypt(string data, string providerName)
        {
            try
            {
                _encryptionChannel.OpenChannel();

                // providerName is passed through as given, null or empty included, and no local
                // default is applied here.
                return _encryptionChannel.Client.Encrypt(data, providerName);
            }
            catch (Exception ex)
            {
                LogManager.WriteException(ex, "Exception Occurred:");
                _encryptionChannel.AbortChannel();

                throw;
            }
            finally
            {
                _encryptionChannel.CloseChannel();
            }
        }

        public string Decrypt(string data, string providerName)
        {
            try
            {
                _encryptionChannel.OpenChannel();

                return _encryptionChannel.Client.Decrypt(data, providerName);
            }
            catch (Exception ex)
            {
                LogManager.WriteException(ex, "Exception Occurred:");
                _encryptionChannel.AbortChannel();

                throw;
            }
            finally
            {
                _encryptionChannel.CloseChannel();
            }
        }

        public string Hash(string data, string providerName)
        {
            try
            {
                _encryptionChannel.OpenChannel();

                return _encryptionChannel.Client.Hash(data, providerName);
            }
            catch (Exception ex)
            {
                LogManager.WriteException(ex, "Exception Occurred:");
                _encryptionChannel.AbortChannel();

                throw;
            }
            finally
            {
                _encryptionChannel.CloseChannel();
            }
        }
    }

    /// <summary>
    /// Converts a contract role list into a new list of data-layer roles, keeping the source order.
    /// </summary>
    internal class RolesResolver : AutoMapper.ValueResolver<List<VALSAVEX.Services.Security.Contracts.Role>, IList<TALLARIO.DataLayer.Role>>
    {
        protected override IList<TALLARIO.DataLayer.Role> ResolveCore(List<VALSAVEX.Services.Security.Contracts.Role> source)
        {
            // Each element goes through the registered Role map, so the ignored members stay at
            // their default values here too.
            return source.Select(Mapper.Map<VALSAVEX.Services.Security.Contracts.Role, TALLARIO.DataLayer.Role>).ToList();
        }
    }
}
