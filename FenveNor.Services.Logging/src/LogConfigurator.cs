/*
 * Builds and caches one Serilog logger per LoggingKey from sink and enrichment providers held in
 * static fields. The Use* methods, reached through the fluent extensions in
 * LoggingServiceConfiguration, store the providers. GetLogger then asks each provider for that
 * key's settings, adds a rolling file sink and/or an Azure Table Storage sink, attaches enrichment
 * and caches the result. Because the providers are static, every configurator instance shares
 * them, and they must be set before a key's first GetLogger call, since a cached logger is never
 * rebuilt. A key with no sink gets a shared fallback logger instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Axis.Shared.Common.Logging;
using FenveNor.Services.Core.Logging;
using Microsoft.WindowsAzure.Storage;
using Serilog;
using Serilog.Events;
using Serilog.Sinks.AzureTableStorage;

namespace FenveNor.Services.Logging
{
   public class LogConfigurator
   {
      /// <summary>
      /// Holds one logger per key, created on first use. Access is guarded by a lock on the
      /// dictionary.
      /// </summary>
      private static readonly Dictionary<LoggingKey, ILogger> Loggers = new Dictionary<LoggingKey, ILogger>();
      /// <summary>
      /// Fallback logger for any key without a sink; it is built lazily on first need and then
      /// reused for every such key.
      /// </summary>
      private static ILogger _defaultLogger;
      private static IEnrichmentProvider _enrichmentProvider;
      private static IFileSinkConfigurationProvider _fileSinkConfigurationProvider;
      private static IAzureTableStorageSinkConfigurationProvider _azureTableStorageSinkConfigurationProvider;

      /// <summary>
      /// Internal, so callers obtain instances through LoggingServiceConfiguration.ConfigureLogger.
      /// </summary>
      internal LogConfigurator()
      {
      }

      internal void UseFileSink(IFileSinkConfigurationProvider provider)
      {
         _fileSinkConfigurationProvider = provider;
      }

      internal void UseAzureTableStorageSink(IAzureTableStorageSinkConfigurationProvider provider)
      {
         _azureTableStorageSinkConfigurationProvider = provider;
      }

      internal void UseEnrichmentProvider(IEnrichmentProvider provider)
      {
         _enrichmentProvider = provider;
      }

      /// <summary>
      /// Returns the cached logger for the key, or builds one while holding the lock so that two
      /// threads cannot both add the same key.
      /// </summary>
      internal static ILogger GetLogger(LoggingKey loggingKey = LoggingKey.Default)
      {
         lock (Loggers)
         {
            if (!Loggers.ContainsKey(loggingKey))
            {
               // Verbose lets every event through the logger, so each sink's own
               // restrictedToMinimumLevel alone decides what it writes.
               var loggerConfiguration = new LoggerConfiguration()
                  .MinimumLevel.Verbose();

               // Both sinks are tried independently, so a key may end up with a file sink, a table
               // sink, both, or neither.
               var fileSinkConfigured = ConfigureFileSink(loggerConfiguration, loggingKey);
               var azureTableStorageSinkConfigured = ConfigureAzureTableStorageSink(loggerConfiguration, loggingKey);

               // The fallback logger is built once and shared, but no key is cached with it, so a
               // sink configured later still takes effect.
               if (!fileSinkConfigured && !azureTableStorageSinkConfigured)
               {
                  if (_defaultLogger == null)
                  {
                     ConfigureDefaultLogger(loggerConfiguration);
                     _defaultLogger = loggerConfiguration.CreateLogger();
                  }
                  return _defaultLogger;
               }

               // Enrichment is added only here, so the fallback logger's events carry no
               // enrichment properties.
               ConfigureEnrichments(loggerConfiguration);

               var logger = loggerConfiguration.CreateLogger();
               Loggers.Add(loggingKey, logger);

               // make a new entry into the logs per session - gives a better separator between session logs
               logger.Information("-------- Starting new logging session --------");
            }

            return Loggers[loggingKey];
         }
      }

      private static void ConfigureEnrichments(LoggerConfiguration configuration)
      {
         if (_enrichmentProvider == null)
         {
            return;
         }

         var loggingEnrichmentService = new LoggingEnrichmentService(_enrichmentProvider);
         configuration.Enrich.With(loggingEnrichmentService);
      }

      /// <summary>
      /// Returns false when no provider is set or it returns null for the key, which lets GetLogger
      /// fall back. For example, LogDirectory "Logs" and FileNameFormat "{Date}.txt" combine to
      /// "Logs\{Date}.txt", and the rolling sink fills in {Date}.
      /// </summary>
      private static bool ConfigureFileSink(LoggerConfiguration configuration, LoggingKey loggingKey)
      {
         var fileSinkConfiguration = GetFileSinkConfiguration(loggingKey);

         if (fileSinkConfiguration == null)
         {
            return false;
         }

         var fileName = Path.Combine(fileSinkConfiguration.LogDirectory, fileSinkConfiguration.FileNameFormat);
         // This cast assumes the numeric values of LoggingLevel match those of LogEventLevel,
         // Verbose 0 through Fatal 5.
         var fileLoggingLevel = (LogEventLevel)fileSinkConfiguration.LoggingLevel;
         var outputTemplate = fileSinkConfiguration.MessageTemplate ?? "{Timestamp:yyyy-MM-dd HH:mm:ss zzz} [{Level}] {Message}{NewLine}{Exception}";

         // retainedFileCountLimit counts files, so MaxNumberOfDays equals the number of retained
         // days only when the file name rolls daily.
         configuration.WriteTo.RollingFile(fileName, fileLoggingLevel, outputTemplate,
            retainedFileCountLimit: fileSinkConfiguration.MaxNumberOfDays);

         return true;
      }

      private static FileSinkConfiguration GetFileSinkConfiguration(LoggingKey loggingKey)
      {
         return _fileSinkConfigurationProvider?.GetConfiguration(loggingKey);
      }

      private static bool ConfigureAzureTableStorageSink(LoggerConfiguration configuration, LoggingKey loggingKey)
      {
         var sinkConfiguration = GetAzureTableStorageSinkConfiguration(loggingKey);

         if (sinkConfiguration == null)
         {
            return false;
         }

         CloudStorageAccount storageAccount;
         // TryParse leaves storageAccount null when the string cannot be parsed, so a bad
         // connection string is handled like no configuration instead of throwing.
         CloudStorageAccount.TryParse(sinkConfiguration.ConnectionString, out storageAccount);

         if (storageAccount == null)
         {
            return false;
         }

         var logEventLevel = (LogEventLevel)sinkConfiguration.LoggingLevel;
         var azureStorageTableName = sinkConfiguration.StorageTableName;

         // propertyColumns names the enrichment properties so that each one is stored in its own
         // table column.
         configuration.WriteTo.AzureTableStorageWithProperties(
            storageAccount,
            restrictedToMinimumLevel: logEventLevel,
            storageTableName: azureStorageTableName,
            propertyColumns: LoggingEnrichmentService.GetEnrichmentProperties());

         return true;
      }

      private static AzureTableStorageSinkConfiguration GetAzureTableStorageSinkConfiguration(LoggingKey loggingKey)
      {
         return _azureTableStorageSinkConfigurationProvider?.GetConfiguration(loggingKey);
      }

      /// <summary>
      /// Writes only Warning and above to a daily file under CommonApplicationData; shared: true
      /// lets several processes write to the same file.
      /// </summary>
      private static void ConfigureDefaultLogger(LoggerConfiguration configuration)
      {
         var defaultFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "Axis\\Logs\\{Date}-AxisLog.txt");
         const string defaultMessageTemplate = "{Timestamp:yyyy-MM-dd HH:mm:ss zzz} [{Level}] {Message}{NewLine}{Exception}";

         configuration.WriteTo.RollingFile(defaultFileName, restrictedToMinimumLevel: LogEventLevel.Warning,
            outputTemplate: defaultMessageTemplate, shared: true);
      }
   }
}
