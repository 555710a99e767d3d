using System;

using FenveNor.Services.Core.Configuration;

using TALLARIO.DataLayer;

using AxisConstantLibrary;
using AuditActionType = AxisConstantLibrary.AuditActionType;

using AxisDataService.Interfaces.Audit;

using System.ComponentModel.Composition;

namespace AxisDataService.Implementation.Audit
{
	/// <summary>
	/// Each import gets its own instance, so the store and employee recorded on an audit row come
	/// from the settings injected for that instance.
	/// </summary>
	[Export(typeof(IPCIAuditDataService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class PCIAuditDataService : IPCIAuditDataService
	{
		private readonly ICompanyStoreSettings _companyStoreSettings;
		private readonly IEmployeeSettings _employeeSettings;

		/// <summary>
		/// Initializes a new instance of the <see cref="PCIAuditDataService"/> class.
		/// </summary>
		/// <param name="companyStoreSettings">The company store settings.</param>
		/// <param name="employeeSettings">The employee settings.</param>
		[ImportingConstructor]
		public PCIAuditDataService(ICompanyStoreSettings companyStoreSettings, IEmployeeSettings employeeSettings)
		{
			_companyStoreSettings = companyStoreSettings;
			_employeeSettings = employeeSettings;
		}

		/// <summary>
		/// Audits the manual event.
		/// </summary>
		/// <param name="eventName">Name of the event.</param>
		/// <param name="auditMessage">The audit message.</param>
		/// <returns></returns>
		public int AuditManualEvent(string eventName, string auditMessage)
		{
			// Manual events reuse the table name column for the event name and the new value
			// column for the message, leaving the column and record empty and the old value null.
			return WriteToAuditLog(AuditActionType.ManualAudit, eventName, string.Empty, string.Empty, null, auditMessage);
		}

		/// <summary>
		/// Audits the invalid user log in.
		/// </summary>
		/// <param name="userName">Name of the user.</param>
		/// <returns></returns>
		public int AuditInvalidUserLogIn(string userName)
		{
			// Failed username, wrong password and lockout all share the event name "Failed Login",
			// so only the message text tells them apart.
			string message = string.Format(ManualAuditMessages.InvalidUserNameMessage, userName);
			return AuditManualEvent(ManualAuditMessages.FailedLoginEvent, message);
		}

		/// <summary>
		/// Audits the user successful log in.
		/// </summary>
		/// <param name="userName">Name of the user.</param>
		/// <returns></returns>
		public int AuditUserSuccessfulLogIn(string userName)
		{
			string message = string.Format(ManualAuditMessages.Username, userName);
			return AuditManualEvent(ManualAuditMessages.LoginSuccess, message);
		}

		/// <summary>
		/// Audits Password entry failures
		/// </summary>
		/// <param name="userName">Name of user</param>
		/// <returns></returns>
		public int AuditInvalidUserPassword(string userName)
		{
			string message = string.Format(ManualAuditMessages.InvalidUserNamePasswordMessage, userName);
			return AuditManualEvent(ManualAuditMessages.FailedLoginEvent, message);
		}

		/// <summary>
		/// Audits user lock outs
		/// </summary>
		/// <param name="userName">Name of user</param>
		/// <returns></returns>
		public int AuditUserLockedOut(string userName)
		{
			string message = string.Format(ManualAuditMessages.UserLockedoutMessage, userName);
			return AuditManualEvent(ManualAuditMessages.FailedLoginEvent, message);
		}

		public int AuditUserLogout(string userName)
		{
			string message = string.Format(ManualAuditMessages.Username, userName);
			return AuditManualEvent(ManualAuditMessages.Logout, message);
		}
		
		/// <summary>
		/// Old and new values are stored as their ToString text, and a null value is stored as null
		/// rather than as an empty string.
		/// </summary>
		public int AuditValueChanged(string tableName, string columnName, string recordId, object oldValue, object newValue)
		{
			return WriteToAuditLog(AuditActionType.Update, tableName, columnName, recordId, oldValue, newValue);
		}

		/// <summary>
		/// Returns the count from SaveChanges, which is 1 when the single audit row is written, and
		/// a database failure propagates to the caller.
		/// </summary>
		private int WriteToAuditLog(AuditActionType auditType, string tableName, string columnName, string recordId, object oldValue, object newValue)
		{
			PCIAudit pciAudit = new PCIAudit
			{
				StoreID = _companyStoreSettings.StoreId,
				AuditActionTypeId = (int)auditType,
				TableName = tableName,
				ColumnName = columnName,
				RecordID = recordId,
				NewValue = newValue != null ? newValue.ToString() : null,
				OldValue = oldValue != null ? oldValue.ToString() : null,
				UpdateDateTime = DateTime.Now,
				UpdateMachineName = Environment.MachineName,
                UpdateUserID = _employeeSettings.EmployeeId,
            };

			// A fresh context per write commits each audit row on its own, apart from any other
			// unit of work the caller has open.
			using (var context = new TALLARIOEntities())
			{
				context.PCIAudit.Add(pciAudit);
				return context.SaveChanges();
			}
		}
	}
}
