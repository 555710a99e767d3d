/*
 * Runs the work around an Entity Framework save. PreSaveOperations stamps created and updated
 * fields on pending entities and turns deletes of IEntityActive entities into updates.
 * GetEntityAudits reads the pending Added, Deleted and Modified entries of IAuditable entities and
 * builds one AuditableMods row for each changed column. All of these members are static, and the
 * settings they rely on are resolved once through ServiceLocator in the static constructor. Both
 * public methods read the state entries as they stand, so they see pending changes only until the
 * context accepts them on save. If PreSaveOperations has already run, a soft-deleted entry is
 * audited as an update.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Enums;
using AxisBaseEntityModel;
using AxisConstantLibrary;
using AxisConstantLibrary.Interfaces;
using Microsoft.Practices.ServiceLocation;
using TALLARIO.DataLayer.Helpers;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class EntityFrameworkHelper
    {
        #region Statics

        /// <summary>
        /// States audited, in this order, so the returned list groups records as Added, then
        /// Deleted, then Modified.
        /// </summary>
        private static readonly List<EntityState> StateCheck;
        /// <summary>
        /// Stamp columns are left out of audits, so the values written by the stamping pass never
        /// produce audit rows on their own.
        /// </summary>
        private static readonly List<string> IgnoreColumns;
        /// <summary>
        /// Value-type properties, Nullable ones included, are always audited; among reference types
        /// only these two are, which leaves out navigation and collection properties.
        /// </summary>
        private static readonly List<Type> NonValueTypesToAudit;
        private static readonly ICompanyStoreSettings CompanyStoreSettings;
        private static readonly IEmployeeSettings EmployeeSettings;

        #endregion


        #region Constructor

        static EntityFrameworkHelper()
        {
            StateCheck = new List<EntityState>() {EntityState.Added, EntityState.Deleted, EntityState.Modified};

            IgnoreColumns = new List<string>()
            {
                "UpdateDateTime", "UpdateMachineName", "UpdateUserID", 
                "UpdatedDate", "UpdatedEmployeeId", "UpdatedMachine", 
                "CreatedDate","CreatedEmployeeId", "CreatedMachine"
            };

            NonValueTypesToAudit = new List<Type>() {typeof (string), typeof (Guid)};

            // Both settings are resolved once for the life of the process. If the locator is not
            // configured before first use, the type initializer fails and the whole class stays
            // unusable.
            CompanyStoreSettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();
            EmployeeSettings = ServiceLocator.Current.GetInstance<IEmployeeSettings>();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// DetectChanges runs first so that entities edited without proxies show up as Modified
        /// before the stamping pass, and again after it: the save that follows detects no changes,
        /// so a stamp on a modified entity is written only once it is detected. A null context is
        /// ignored.
        /// </summary>
        public static void PreSaveOperations(DbContext context)
        {
            if(context == null)
                return;

            context.ChangeTracker.DetectChanges();

            DefaultUpdateAndCreatedProperties(context);

            context.ChangeTracker.DetectChanges();
        }

        /// <summary>
        /// Returns null for a null context; otherwise it returns a list, which is empty when
        /// nothing audited has changed.
        /// </summary>
        public static List<AuditableMods> GetEntityAudits(DbContext context)
        {
            if(context == null)
                return null;

            // One timestamp is shared by every record from this call, so all rows of one save
            // carry the same UpdateDateTime.
            var auditTime = DateTime.Now;
            var audits = new List<AuditableMods>();

            foreach (EntityState state in StateCheck)
            {
                foreach (ObjectStateEntry dbe in ((IObjectContextAdapter)context).ObjectContext.ObjectStateManager.GetObjectStateEntries(state).Where(e => e.Entity is IAuditable))
                {
                    // An exception while an entry is read drops that entry's records and the loop
                    // carries on with the next entry; rows that CreateAuditRecord had already
                    // added for the entry stay in the list.
                    try
                    {
                        var oldVals = new Dictionary<string, string>();
                        var curValues = new Dictionary<string, string>();

                        var compProps = new List<string>();
                        FindChangedProperties(state, dbe, compProps, curValues, oldVals);

                        compProps.ForEach(cp =>
                        {
                            // Indexing both dictionaries is safe because FindChangedProperties
                            // adds each name to the list and to both dictionaries together.
                            var auditRecord = CreateAuditRecord(dbe, state, cp, curValues[cp], oldVals[cp], auditTime);

                            if (auditRecord != null)
                                audits.Add(auditRecord);
                        });
                    }

                    catch
                    {
                    }
                }
            }

            return audits;
        }
        
        /// <summary>
        /// Compares string forms of the old and new values. Added entries have no originals, so
        /// every non-blank current value counts as a change. Deleted entries have no current
        /// values, so every non-blank original counts. For example, an int that goes from 5 to 7 is
        /// recorded as "5" to "7", while a value going from "" to null is not recorded.
        /// </summary>
        private static void FindChangedProperties(EntityState state, ObjectStateEntry stateEntry, List<string> changedProps, Dictionary<string, string> curValues, Dictionary<string, string> oldVals)
        {
            DbDataRecord originalValues = null;
            CurrentValueRecord currentValues = null;

            if (state != EntityState.Deleted)
                currentValues = stateEntry.CurrentValues;
            
            if (state != EntityState.Added)
                originalValues = stateEntry.OriginalValues;
            
            foreach (var pName in stateEntry.Entity.GetType().GetProperties().Where(p => p.PropertyType.IsValueType || NonValueTypesToAudit.Contains(p.PropertyType)).Select(p => p.Name).Where(prop => !IgnoreColumns.Contains(prop)).ToList())
            {
                string currentVal = null;
                string oldVal = null;

                // Getter-only properties are skipped before the value records are read.
                if(PropertyDoesNotHaveASetter(stateEntry, pName))
                    continue;

                // A null column comes back as DBNull, whose ToString is empty; the next check
                // turns that into null.
                if (currentValues != null)
                    currentVal = currentValues.GetValue(currentValues.GetOrdinal(pName)).ToString();

                if (string.IsNullOrWhiteSpace(currentVal))
                    currentVal = null;

                if (originalValues != null)
                    oldVal = originalValues.GetValue(originalValues.GetOrdinal(pName)).ToString();

                if (string.IsNullOrWhiteSpace(oldVal))
                    oldVal = null;

                // After normalizing, whitespace-only, empty and null all count as the same value,
                // so changes between them are not audited.
                if ((currentVal == null && oldVal != null) || (currentVal != null && !currentVal.Equals(oldVal)))
                {
                    changedProps.Add(pName);
                    oldVals.Add(pName, oldVal);
                    curValues.Add(pName, currentVal);
                }
            }
        }

        private static bool PropertyDoesNotHaveASetter(ObjectStateEntry stateEntry, String auditableProp)
        {
            if(stateEntry.Entity.GetType().GetProperty(auditableProp).GetSetMethod() == null)
                return true;

            return false;
        }

        private static AuditableMods CreateAuditRecord(ObjectStateEntry stateEntry, EntityState state, string columnName, string currentValue, string previousValue, DateTime auditTime)
        {
            // This is the name of the conceptual entity type from the model, not necessarily the
            // database table name.
            var tableName = stateEntry.EntitySet.ElementType.Name;
            var entityKeyString = GetEntityKeyString(stateEntry);

            // An entity set without key members yields no audit record at all.
            if (entityKeyString == null)
                return null;
            
            // The Insert default is reached only for a state outside StateCheck, which this class
            // never passes in.
            var actionType = AxisConstantLibrary.AuditActionType.Insert;

            switch (state)
            {
                case EntityState.Added:
                    actionType = AxisConstantLibrary.AuditActionType.Insert;
                    break;
                case EntityState.Modified:
                    actionType = AxisConstantLibrary.AuditActionType.Update;
                    break;
                case EntityState.Deleted:
                    actionType = AxisConstantLibrary.AuditActionType.Delete;
                    break;
            }

            // StoreId and UpdateUserId come from the process-wide settings, not from the entity's
            // own StoreID or any user field on it.
            return new AuditableMods()
            {
                ActionType = (int)actionType,
                StoreId = CompanyStoreSettings.StoreId,
                TableName = tableName,
                ColumnName = columnName,
                RecordId = entityKeyString,
                OldValue = previousValue,
                NewValue = currentValue,
                UpdateUserId = EmployeeSettings.EmployeeId,
                UpdateDateTime = auditTime,
                UpdateMachineName = Environment.MachineName
            };
        }

        /// <summary>
        /// A single key returns its bare value, e.g. "42". A composite key is joined as name,
        /// colon, two spaces and value, separated by ", ", e.g. "CompanyID:  1, StoreID:  2". A
        /// null key value throws on the single-key path but prints as empty on the composite one.
        /// </summary>
        private static string GetEntityKeyString(ObjectStateEntry stateEntry)
        {
            var keyMembers = stateEntry.EntitySet.ElementType.KeyMembers;

            if (keyMembers.Count == 0)
                return null;

            var entity = stateEntry.Entity;
            var keyString = string.Empty;

            foreach (var key in keyMembers)
            {
                var keyProperty = entity.GetType().GetProperty(key.Name);
                
                // This check sits inside the loop, so with one key member it returns on the first
                // pass.
                if (keyMembers.Count == 1)
                    return keyProperty.GetValue(entity).ToString();

                keyString += string.IsNullOrEmpty(keyString) ? key.Name + ":  " + keyProperty.GetValue(entity) : ", " + key.Name + ":  " + keyProperty.GetValue(entity);
            }

            return keyString;
        }

        /// <summary>
        /// IBaseDortadorEntity takes precedence and is always stamped, even when
        /// IsSaveWithoutDefaultUpdates is set. That flag only suppresses stamping of
        /// IStandardFields and ICompanyStore entities.
        /// </summary>
        private static void DefaultUpdateAndCreatedProperties(DbContext context)
        {
            // The combined flag returns added, deleted and modified entries in one query;
            // unchanged and detached entries are never stamped.
            var entities = ((IObjectContextAdapter)context).ObjectContext.ObjectStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Deleted | EntityState.Modified)
                .Where(stateEntry => stateEntry.Entity is IBaseDortadorEntity || stateEntry.Entity is IStandardFields || stateEntry.Entity is ICompanyStore);

            foreach (var entity in entities)
            {
                // Handling IBaseDortadorEntity first and skipping to the next entry keeps an
                // entity that also implements the other interfaces from being stamped twice.
                if (entity.Entity is IBaseDortadorEntity)
                {
                    UpdateDefaultEntity(entity);
                    continue;
                }

                // The skip flag is honoured only when the context is a TALLARIOEntities; any other
                // DbContext always gets the standard fields stamped.
                TALLARIOEntities tallaRioEntities = context as TALLARIOEntities;

                if (tallaRioEntities != null && tallaRioEntities.IsSaveWithoutDefaultUpdates)
                    continue;

                UpdateStandardFields(entity);
            }
        }

        private static void UpdateStandardFields(ObjectStateEntry entity)
        {
            var standardFields = entity.Entity as IStandardFields;

            // On insert, IStandardFields wins over ICompanyStore and only one SetCommonFields call
            // runs. On update only IStandardFields is stamped, and deleted entries are left as
            // they are.
            if (entity.State == EntityState.Added)
            {
                if(standardFields != null)
                {
                    standardFields.SetCommonFields();
                }

                else
                {
                    var companyField = entity.Entity as ICompanyStore;

                    if (companyField == null)
                        return;

                    companyField.SetCommonFields();
                }
                return;
            }

            if (entity.State == EntityState.Modified && standardFields != null)
            {
                standardFields.UpdateCommonFields();
            }
        }

        private static void UpdateDefaultEntity(ObjectStateEntry stateEntry)
        {
            var entity = stateEntry.Entity as IBaseDortadorEntity;

            if (entity == null)
                return;

            // The update stamps are written for every state handled here, deletes included.
            entity.UpdatedDate = DateTime.Now;
            entity.UpdatedEmployeeId = EmployeeSettings.EmployeeId;
            entity.UpdatedMachine = Environment.MachineName;

            if (stateEntry.State == EntityState.Added)
            {
                ReadOnlyMetadataCollection<EdmMember> keyMembers = stateEntry.EntitySet.ElementType.KeyMembers;

                // A single key whose model type is Guid is always overwritten with a new
                // sequential value, replacing any key the caller set before saving.
                if (keyMembers.Count == 1 && keyMembers[0].TypeUsage.EdmType.Name.ToUpperInvariant() == "GUID")
                    entity.GetType().GetProperty(keyMembers[0].Name).SetValue(entity, SequentialGuidGenerator.NewSequentialGuid(Axis.Shared.Common.Enums.SequentialGuidType.SequentialAsString), null);

                // DateTime.Now is read separately for the created and updated stamps, so the two
                // can differ by a few ticks.
                entity.CreatedDate = DateTime.Now;
                entity.CreatedEmployeeId = EmployeeSettings.EmployeeId;
                entity.CreatedMachine = Environment.MachineName;
            }

            else if (stateEntry.State == EntityState.Deleted && stateEntry.Entity is IEntityActive)
            {
                (stateEntry.Entity as IEntityActive).Active = false;
                // A delete becomes a soft delete: the flag is cleared and the entry is switched to
                // Modified, so the save writes an update instead of removing the row. Entities
                // that do not implement IEntityActive stay Deleted.
                stateEntry.ChangeState(EntityState.Modified);
            }
        }

        #endregion

        #region EntityFramework Audit Table/Column Class

        /// <summary>
        /// One row per changed column of one entity. ActionType holds the integer value of
        /// AuditActionType, and OldValue or NewValue is null when that side was absent or blank.
        /// </summary>
        public class AuditableMods
        {
            public int ActionType { get; set; }
            public int StoreId { get; set; }
            public string TableName { get; set; }
            public string ColumnName { get; set; }
            public string RecordId { get; set; }
            public string OldValue { get; set; }
            public string NewValue { get; set; }
            public int UpdateUserId { get; set; }
            public DateTime UpdateDateTime { get; set; }
            public string UpdateMachineName { get; set; }
        }

        #endregion
    }
}
