/*
 * Base for every scheduled job: Quartz calls Execute, which logs, forces a garbage collection and
 * runs the subclass's ExecuteJob. Before the first job is used, the static constructor prepares
 * the process once. It makes sure a WPF Application object exists, runs the Bootstrapper and wires
 * up logging. It then sets company and store settings through the business service.
 */
using System;
using System.Windows;
using Axis.Shared.Common.Logging;
using Quartz;
using FenveNor.Services.Core.Logging;
using FenveNor.Services.Logging;
using AxisBusinessService.Interfaces.CompanyStoreServices;
using Microsoft.Practices.ServiceLocation;

namespace Axis.Scheduler.Core
{
    public abstract class JobBase : IJob
    {
        protected abstract string JobName { get; }
        /// <summary>
        /// This field is separate from RunScheduler's, so this class runs its own Bootstrapper the
        /// first time JobBase is used.
        /// </summary>
        private static Bootstrapper _bootStrapper;

        static JobBase()
        {
            // Order matters: the settings step resolves a service through ServiceLocator, so it
            // comes after the bootstrapper has run.
            ConfigureBootStrapper();
            ConfigureApplicationSettings();
        }

        private static void ConfigureBootStrapper()
        {
            // A WPF Application is created only when none exists; creating one sets
            // Application.Current.
            if (Application.Current == null)
            {
                new Application();
            }

            if (_bootStrapper == null)
            {
                _bootStrapper = new Bootstrapper();
                _bootStrapper.Run();

                ConfigureLogger();

                LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Debug, "Initializing Bootstrapper");
            }
        }

        private static void ConfigureLogger()
        {
            var configurationProvider = ServiceLocator.Current.GetInstance<IFileSinkConfigurationProvider>();
            var enrichmentProvider = ServiceLocator.Current.GetInstance<IEnrichmentProvider>();
            var azureTableStorageConfigurationProvider = ServiceLocator.Current.GetInstance<IAzureTableStorageSinkConfigurationProvider>();

            // Each step wraps the previous logger: first the base logger, then enrichment from the
            // resolved IEnrichmentProvider, then a file sink, then an Azure Table Storage sink.
            var logger = LoggingServiceConfiguration.ConfigureLogger();
            var enrichedLogger = LoggingServiceConfiguration.ConfigureEnricher(logger, enrichmentProvider);
            var fileLogger = LoggingServiceConfiguration.ConfigureFileLogger(enrichedLogger, configurationProvider);
            LoggingServiceConfiguration.ConfigureAzureTableStorageLogger(fileLogger, azureTableStorageConfigurationProvider);
        }

        private static void ConfigureApplicationSettings()
        {
            LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information, "Configuring CompanyID and StoreID");

            var companyStoreService = ServiceLocator.Current.GetInstance<ICompanyStoreBusinessService>();
            companyStoreService.SetCompanyStoreAppSettings();
        }

        /// <summary>
        /// Logs any exception and hands it to Quartz as a JobExecutionException, so a failed run is
        /// recorded as failed and the chain listener does not start the next job.
        /// </summary>
        public void Execute(IJobExecutionContext context)
        {
            try
            {
                // Forces a full collection before every run.
                GC.Collect();
                LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information, "Executing Job: " + JobName);
                ExecuteJob(context);
            }
            catch(Exception ex)
            {
                LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Critical, "Exception occured executing job: " + JobName);
                LogManager.WriteException(LoggingKey.Scheduler, ex, "Exception Occurred:");
                throw new JobExecutionException(ex);
            }
        }

        public abstract void ExecuteJob(IJobExecutionContext context);
    }
}
