/*
 * Checks an employee's login against the database and returns a UserInfo holding the employee's
 * details, active roles and a failure reason. A login is either an employee number plus a password
 * checked against a stored hash, or a quick-login code with no password. AuthenticateUser sets the
 * context, employee, server time and response fields, and the private helpers read and change
 * those fields, so the helpers only work while that call is running. For employees with a
 * PCI-compliance role it applies lockout, password-strength and expiry rules, then audits the
 * outcome and writes login tracking rows. The static ClockLogOff stamps a logout time on the
 * employee's latest login row.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using TALLARIO.DataLayer;
using AxisConstantLibrary;
using AxisDataService.Interfaces.Audit;
using VALSAVEX.Common.Infrastructure.Entities;
using VALSAVEX.Common.Infrastructure.Models;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Security.Cryptography;
using Microsoft.Practices.ServiceLocation;
using static System.Data.Entity.DbFunctions;
using Enums = AxisConstantLibrary.Enums;

namespace VALSAVEX.Common.Infrastructure.Security
{
	public class Authentication
	{
		/// <summary>
		/// Name of the hash provider passed to CryptographyManager.CompareHash; it must match a
		/// provider configured in the Enterprise Library cryptography settings.
		/// </summary>
		private const string HashProvider = "MD5Cng";

		private readonly string _userName;
		private readonly string _password;
		private TALLARIOEntities _context;
		private Employee _employee;
		private DateTime _currentServerDateTime;
		private UserInfo _response;
		private bool _isQuickLogin;
		private static IPCIAuditDataService _pCIAuditDataService;

		/// <summary>
		/// Resolved from the service locator on first use and then shared by every instance and by
		/// the static ClockLogOff.
		/// </summary>
		private static IPCIAuditDataService PCIAuditDataService
		{
			get { return _pCIAuditDataService ?? (_pCIAuditDataService = ServiceLocator.Current.GetInstance<IPCIAuditDataService>()); }
		}

		public Authentication(string userName, string password)
		{
			_userName = userName;
			_password = password;
		}

		/// <summary>
		/// Quick login: only the code is given, and it is matched against Employee.QuickLogin
		/// instead of EmployeeNumber.
		/// </summary>
		public Authentication(string userName)
		{
			_isQuickLogin = true;
			_userName = userName;
		}

		public UserInfo AuthenticateUser()
		{
			// The context is kept in a field so the helper methods can query and add rows; it is
			// disposed when this block ends.
			using (_context = new TALLARIOEntities())
			{
				_employee = !_isQuickLogin
					? _context.Employees.FirstOrDefault(e => e.Active && e.EmployeeNumber == _userName)
					: _context.Employees.FirstOrDefault(e => e.Active && e.QuickLogin == _userName);

				// An unknown or inactive user returns here, before any roles, lockout or tracking
				// work, and is reported as InvalidPassword.
				if (_employee == null)
				{
					PCIAuditDataService.AuditInvalidUserLogIn(_userName);
					return new UserInfo { FailureReason = UserInfo.AuthenticationFailureReason.InvalidPassword };
				}
				var cryptographyManager = EnterpriseLibraryContainer.Current.GetInstance<CryptographyManager>();
				// An empty stored hash always fails. On quick login no secret is compared, and the
				// value is true because the null case has already returned.
				var isPasswordValidated = !_isQuickLogin
					? !string.IsNullOrWhiteSpace(_employee.PasswordHashed) && cryptographyManager.CompareHash(HashProvider, _password, _employee.PasswordHashed)
					: _employee != null;

				var roles = _employee.EmployeeXRoles.Select(r => r.Role).Where(r => r.Active).ToList();

				_response = new UserInfo { EmployeeID = _employee.EmployeeID, FirstName = _employee.FirstName, LastName = _employee.LastName, MiddleName = _employee.MiddleName, Roles = roles };
				// Server time, not local time, drives the lockout and expiry arithmetic and the
				// tracking timestamps.
				_currentServerDateTime = _context.GetCurrentServerDateTime();

				if (roles.Any(x => UserRoles.PCICompliance.Contains(x.RoleDescription)))
				{
					ApplyPCIComplianceRules(isPasswordValidated);
				}

				// A reason set by the PCI rules wins, so a sixth failure stays LockedOut and is
				// not also audited as an invalid password.
				if (!isPasswordValidated && _response.FailureReason == UserInfo.AuthenticationFailureReason.None)
				{
					PCIAuditDataService.AuditInvalidUserPassword(_userName);
					_response.FailureReason = UserInfo.AuthenticationFailureReason.InvalidPassword;
				}
				if (isPasswordValidated && _response.FailureReason == UserInfo.AuthenticationFailureReason.LockedOut)
				{
					PCIAuditDataService.AuditUserLockedOut(_userName);
				}

				// This also runs when the reason is InvalidPasswordStrength or PasswordExpired, so
				// those logins are audited and recorded as successful while the caller still sees
				// the reason.
				if (isPasswordValidated && _response.FailureReason != UserInfo.AuthenticationFailureReason.LockedOut)
				{
					PCIAuditDataService.AuditUserSuccessfulLogIn(_userName);
					CreateSuccessLoginRecord();
				}

				// One save stores the lock flags and the new or updated tracking rows together.
				_context.SaveChanges();
			}
			return _response;
		}

		private void ApplyPCIComplianceRules(bool isPasswordValidated)
		{
			if (_employee.IsLockedOut)
			{
				// Assumes LockedOutDateTime is set whenever IsLockedOut is true. Example: locked
				// at 10:00 and now 10:12:50 gives 12 whole minutes after truncation, so 18 minutes
				// remain; from 10:30 on the lock is cleared and checking goes on.
				var minutesLockedOut = _currentServerDateTime - _employee.LockedOutDateTime.Value;
				if (minutesLockedOut.TotalMinutes >= 30)
				{
					_employee.IsLockedOut = false;
					_employee.LockedOutDateTime = null;
				}
				else
				{
					_response.TimeRemaingForRetry = 30 - (int)minutesLockedOut.TotalMinutes;
					_response.FailureReason = UserInfo.AuthenticationFailureReason.LockedOut;
					return;
				}
			}

			if (!_isQuickLogin && isPasswordValidated)
			{
				// Requires at least seven characters with no whitespace, including at least one
				// letter and one digit: "abc1234" passes, while "abcdefg" and "abc 123" fail. The
				// check runs only after the hash has matched.
				if (!Regex.Match(_password, "\\A(?=\\S*?[a-zA-Z])(?=\\S*?[0-9])\\S{7,}\\z").Success)
				{
					_response.FailureReason = UserInfo.AuthenticationFailureReason.InvalidPasswordStrength;
					return;
				}

				// Whole days are compared, so 90 days and 23 hours is still valid and 91 days is
				// expired; a null PasswordDate never expires.
				if (_employee.PasswordDate.HasValue && (_currentServerDateTime - _employee.PasswordDate.Value).Days > 90)
				{
					_response.FailureReason = UserInfo.AuthenticationFailureReason.PasswordExpired;
					return;
				}
			}
			else if (!_isQuickLogin && !isPasswordValidated)
			{
				CreateFailureLoginRecord();
			}
		}

		/// <summary>
		/// Failed attempts are counted only for password logins by PCI-role employees. An open row
		/// within the 30-minute window is incremented, and the sixth failure locks the account for
		/// 30 minutes; otherwise a new row starts at one.
		/// </summary>
		private void CreateFailureLoginRecord()
		{
			var loginTracking = GetCurrentLoginRecord();
			if (loginTracking != null)
			{
				loginTracking.FailAttempts++;
				//Lock the account after 6 invalid login attempts
				if (loginTracking.FailAttempts >= 6)
				{
					_employee.IsLockedOut = true;
					_employee.LockedOutDateTime = _currentServerDateTime;
					_response.FailureReason = UserInfo.AuthenticationFailureReason.LockedOut;
					_response.TimeRemaingForRetry = 30;
				}
			}
			else
			{
				var newLoginTracking = new LoginTracking
				{
					EmployeeID = _employee.EmployeeID,
					FailAttempts = 1,
					InitialFailedDateTime = _currentServerDateTime,
					ApplicationSessionID = ApplicationVariableModel.SessionID,
					ApplicationType = (int)(Application.Current.Properties["Application"] as Enums.ApplicationEnum?)
				};
				_context.LoginTracking.Add(newLoginTracking);
			}
		}

		/// <summary>
		/// On success, a login stamps LoggedInTime on the open failure row, which takes that row
		/// out of the failure window; without such a row, a new row is added.
		/// </summary>
		private void CreateSuccessLoginRecord()
		{
			var loginTracking = GetCurrentLoginRecord();
			if (loginTracking != null)
			{
				loginTracking.LoggedInTime = _currentServerDateTime;
			}
			else
			{
				var newLoginTracking = new LoginTracking
				{
					EmployeeID = _employee.EmployeeID,
					LoggedInTime = _currentServerDateTime,
					ApplicationSessionID = ApplicationVariableModel.SessionID,
					ApplicationType = (int)(Application.Current.Properties["Application"] as Enums.ApplicationEnum?)
				};
				_context.LoginTracking.Add(newLoginTracking);
			}
		}

		private LoginTracking GetCurrentLoginRecord()
		{
			// An open row has no LoggedInTime and a first failure at most 30 minutes ago.
			// DiffMinutes is translated to SQL, so the window is measured by the database.
			return _context.LoginTracking.FirstOrDefault(x => x.EmployeeID == _employee.EmployeeID && !x.LoggedInTime.HasValue && DiffMinutes(x.InitialFailedDateTime, _currentServerDateTime) <= 30);
		}

		/// <summary>
		/// Picks the most recent row that has a login time and sets its logout time to server time.
		/// The audit runs after the context is closed, and only if such a row was found.
		/// </summary>
		public static void ClockLogOff(int employeeId)
		{
			Employee employee = null;
			using (var context = new TALLARIOEntities(false))
			{
				var loginTracking =
					context.LoginTracking.Where(x => x.EmployeeID == employeeId && x.LoggedInTime.HasValue)
						.OrderByDescending(x => x.LoggedInTime)
						.FirstOrDefault();
				if (loginTracking != null)
				{
					employee = loginTracking.Employee;
					loginTracking.LoggedOutTime = context.GetCurrentServerDateTime();
					context.SaveChanges();
				}
			}

			if (employee == null)
				return;

			PCIAuditDataService.AuditUserLogout(employee.EmployeeNumber);
		}
	}
}
