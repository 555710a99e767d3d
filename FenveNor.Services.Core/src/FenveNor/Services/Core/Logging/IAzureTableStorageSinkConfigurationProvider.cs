/*
 * Maps a LoggingKey to the Azure Table Storage sink settings for that key.
 */
using Axis.Shared.Common.Logging;

namespace FenveNor.Services.Core.Logging
{
    public interface IAzureTableStorageSinkConfigurationProvider
    {
        AzureTableStorageSinkConfiguration GetConfiguration(LoggingKey loggingKey);
    }
}
