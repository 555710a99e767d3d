/*
 * Turns modified Entity Framework entries into store messages. GetDataSyncItems walks each entry
 * of type IDataSyncEntity in the Modified state. It records each entry flagged for sync that has
 * at least one changed property listed for sync as a DataSyncEntity. BuildMessages then hands the
 * recorded list to every registered generator and concatenates their output. Recorded entries stay
 * on the instance, so a second call on the same parser passes them on again.
 */
using System.Collections.Generic;
using System.Linq;
using Axis.Enterprise.DIContainer;
using AxisBaseDataLayer;
using AxisBaseEntityModel;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Store.StoreMessages.Contract.Messages;

namespace TALLARIO.DataLayer.DataSync
{
    public class DbContextParser
    {
        #region Members

        private List<DataSyncEntity> _modifiedEntities = new List<DataSyncEntity>();

        /// <summary>
        /// Resolved once, when the type is first used, and shared by all parsers; it includes the
        /// implementations registered at that moment.
        /// </summary>
        private static readonly IEnumerable<TALLARIO.DataLayer.DataSync.MessageGenerator.IDataSyncMessageGenerator> _dataSyncMessageGenerators = DorveTroLocator.GetInstancesOfAll<TALLARIO.DataLayer.DataSync.MessageGenerator.IDataSyncMessageGenerator>();
        #endregion

        #region Public Methods
        public IList<AxisStoreMessage> GetDataSyncItems(IDbContext context)
        {
            var objectEntriesByState = context.GetObjectEntriesByState<IDataSyncEntity>(System.Data.Entity.EntityState.Modified);

            if (objectEntriesByState.Any())
            {
                foreach (var objectState in objectEntriesByState)
                {
                    ProcessObjectStateEntry(objectState);
                }
            }

            return BuildMessages();
        }
        #endregion

        #region Private Methods

        private List<AxisStoreMessage> BuildMessages()
        {
            var messages = new List<AxisStoreMessage>();

            // With no recorded entries the generators are not called and an empty list is
            // returned.
            if (_modifiedEntities.Any())
            {
                foreach (var messageGenerator in _dataSyncMessageGenerators)
                {
                    var axisStoreMessages = messageGenerator.GenerateAxisStoreMessages(_modifiedEntities);
                    messages.AddRange(axisStoreMessages);
                }
            }

            return messages;
        }

        public static string GetPropValue(object src, string propName)
        {
            // GetProperty returns null for an unknown name, which leads to a
            // NullReferenceException; a property value that is not a string fails the cast.
            return (string)src.GetType().GetProperty(propName).GetValue(src, null);
        }

        private void ProcessObjectStateEntry(System.Data.Entity.Core.Objects.ObjectStateEntry stateEntry)
        {
            var syncEntity = (IDataSyncEntity)stateEntry.Entity;

            if (syncEntity.PerformSync)
            {
                // Keeps only properties that Entity Framework reports as modified and that the
                // entity lists in PropertiesToSync; if none remain, the entity is skipped.
                var modifiedProperties = stateEntry.GetModifiedProperties()
                    .Where(propName => syncEntity.PropertiesToSync.Contains(propName)).ToList();

                if (modifiedProperties.Any())
                {
                    // The key is read from the original values, so it is the value from before
                    // this save's changes.
                    var values = stateEntry.OriginalValues;

                    var dataSyncEntity = new DataSyncEntity
                    {
                        Entity = stateEntry.Entity,
                        IdentifierValue = GetValueFromDBDataRecord(values, syncEntity.SyncKeyPropertyName)
                    };
                    foreach (var prop in modifiedProperties)
                    {
                        var dataSyncProp = new DataSyncProperty
                        {
                            PropertyName = prop,
                        };

                        dataSyncEntity.DataSyncPropertyList.Add(dataSyncProp);
                    }

                    _modifiedEntities.Add(dataSyncEntity);
                }
            }
        }

        private static string GetValueFromDBDataRecord(System.Data.Common.DbDataRecord values, string propertyName)
        {
            string val = string.Empty;

            if (values != null)
            {
                // GetOrdinal throws for an unknown name, and a database null becomes an empty
                // string; empty or whitespace-only text such as "  " ends as null.
                val = values.GetValue(values.GetOrdinal(propertyName)).ToString();
            }

            if (string.IsNullOrWhiteSpace(val))
            {
                val = null;
            }

            return val;
        }
        #endregion
    }
}
