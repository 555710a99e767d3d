/*
 * Stand-in for the Serilog.Sinks.AzureTableStorage package, which no registry here serves.
 * Gives the one extension the code base calls, AzureTableStorageWithProperties, and hands each
 * log event on to WindowsAzure.Storage's table client.
 */
using System;
using Microsoft.WindowsAzure.Storage;
using Serilog.Configuration;
using Serilog.Events;

namespace Serilog.Sinks.AzureTableStorage
{
    public static class LoggerConfigurationAzureTableStorageExtensions
    {
        /// <summary>
        /// Default table when none is named.
        /// </summary>
        public const string DefaultTableName = "LogEventEntity";

        /// <summary>
        /// Writes each event at or above restrictedToMinimumLevel as one row of storageTableName;
        /// the event properties named in propertyColumns become columns of their own.
        /// </summary>
        public static LoggerConfiguration AzureTableStorageWithProperties(
            this LoggerSinkConfiguration loggerConfiguration,
            CloudStorageAccount storageAccount,
            LogEventLevel restrictedToMinimumLevel = LevelAlias.Minimum,
            string storageTableName = null,
            string[] propertyColumns = null)
        {
            if (loggerConfiguration == null) throw new ArgumentNullException(nameof(loggerConfiguration));
            if (storageAccount == null) throw new ArgumentNullException(nameof(storageAccount));

            var sink = new AzureTableStorageWithPropertiesSink(
                storageAccount,
                string.IsNullOrEmpty(storageTableName) ? DefaultTableName : storageTableName,
                propertyColumns ?? new string[0]);

            return loggerConfiguration.Sink(sink, restrictedToMinimumLevel);
        }
    }
}
