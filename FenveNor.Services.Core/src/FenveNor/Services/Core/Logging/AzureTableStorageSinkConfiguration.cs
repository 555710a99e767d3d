/*
 * Settings for an Azure Table Storage sink: connection string, table name and a LogSeverityEnum
 * level.
 */
using Axis.Shared.Common.Logging;

namespace FenveNor.Services.Core.Logging {
    public class AzureTableStorageSinkConfiguration {
        public string ConnectionString { get; set; }
        public string StorageTableName { get; set; }
        public LogSeverityEnum LoggingLevel { get; set; }
    }
}
