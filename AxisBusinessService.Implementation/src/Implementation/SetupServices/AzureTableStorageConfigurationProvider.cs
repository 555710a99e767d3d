/*
 * Builds the Azure Table Storage log sink settings for one logging key from two database tables.
 * It returns null when either the active connection string or the key's log setting is missing.
 * The table name is always "AxisLog", and the level comes from the setting's AzureSeverity column.
 */
namespace AxisBusinessService.Implementation.SetupServices
{
    using System.ComponentModel.Composition;
    using System.Linq;

    using TALLARIO.DataLayer;

    using FenveNor.Services.Core.Logging;

    using Axis.Shared.Common.Logging;

    [Export (typeof(IAzureTableStorageSinkConfigurationProvider))]
    [PartCreationPolicy (CreationPolicy.NonShared)]
    public class AzureTableStorageConfigurationProvider : IAzureTableStorageSinkConfigurationProvider
    {
        public AzureTableStorageSinkConfiguration GetConfiguration (LoggingKey loggingKey)
        {
            using (var context = new TALLARIOEntities())
            {
                // Only an active "AzureTableStorageConnectionString" row counts; if several match,
                // the first one returned is used.
                var connectionString = context.KeyValueLookups
                    .Where ( kvl => kvl.KeyName == "AzureTableStorageConnectionString" && kvl.Active )
                    .Select ( kvl => kvl.Value )
                    .FirstOrDefault ( );
                if (connectionString == null)
                {
                    return null;
                }

                // Matched by the enum's integer value against the LogKey column.
                var logSetting = context.LogSettings.FirstOrDefault ( log => log.LogKey == (int) loggingKey );
                if (logSetting == null)
                {
                    return null;
                }
                // AzureSeverity is cast straight to LogSeverityEnum, so its stored numbers must
                // match the enum values.
                return new AzureTableStorageSinkConfiguration
                {
                    ConnectionString = connectionString,
                    LoggingLevel = (LogSeverityEnum) logSetting.AzureSeverity,
                    StorageTableName = "AxisLog",
                };
            }
        }
    }
}
