using System;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using Microsoft.Practices.ServiceLocation;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using TALLARIO.DataLayer.Interfaces;

namespace VALSAVEX.Common.Infrastructure.Resources
{
    /// <summary>
    /// Helpers the data services use to stamp, audit and look up store records.
    /// </summary>
    public static class HelperFunctions
    {
        /// <summary>
        /// Stamps company, store and the update fields on a new record. Records with standard
        /// fields keep a store already set; other records get whichever of these columns they have.
        /// </summary>
        public static void SetCommonFields(object entity)
        {
            if (entity is IStandardFields standardFields)
            {
                standardFields.SetCommonFields();
                return;
            }
            if (entity is ICompanyStore companyStore)
            {
                companyStore.SetCommonFields();
            }
            UpdateCommonFields(entity);
        }

        /// <summary>
        /// Stamps the update time, machine and user on a changed record, on whichever of these
        /// columns it has.
        /// </summary>
        public static void UpdateCommonFields(object entity)
        {
            if (entity is IStandardFields standardFields)
            {
                standardFields.UpdateCommonFields();
                return;
            }
            SetIfPresent(entity, "UpdateDateTime", DateTime.Now);
            SetIfPresent(entity, "UpdateMachineName", Environment.MachineName);
            SetIfPresent(entity, "UpdateUserID", ServiceLocator.Current.GetInstance<IEmployeeSettings>().EmployeeId);
        }

        private static void SetIfPresent(object entity, string propertyName, object value)
        {
            var property = entity.GetType().GetProperty(propertyName);
            if (property != null && property.CanWrite)
            {
                property.SetValue(entity, value);
            }
        }

        /// <summary>
        /// Adds an audit row for one column change to the context; it is written by the context's next SaveChanges.
        /// </summary>
        public static void AddAudit(string tableName, string columnName, long recordId, object oldValue, object newValue, bool isFirearmAudit, TALLARIOEntities context)
        {
            var audit = new Audit
            {
                TableName = tableName,
                ColumnName = columnName,
                RecordID = recordId,
                OldValue = oldValue?.ToString(),
                NewValue = newValue?.ToString(),
                IsFirearmAudit = isFirearmAudit,
                Active = true
            };
            audit.SetCommonFields();
            context.Audits.Add(audit);
        }

        /// <summary>
        /// Returns the logical (display) name mapped to a machine's system name for the given
        /// company and store, or null when no active mapping exists.
        /// </summary>
        public static string GetLogicalMachineName(string systemEnvironmentMachineName, int companyId, int storeId)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.PhysicalMachineMappings
                    .Where(x => x.CompanyID == companyId && x.StoreID == storeId && x.Active
                                && x.SystemEnvironmentMachineName == systemEnvironmentMachineName)
                    .Select(x => x.LogicalMachineName)
                    .FirstOrDefault();
            }
        }
    }
}
