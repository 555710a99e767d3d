/*
 * Loads job schedules from the configuration section, merges each with the business service's
 * scheduled-service record, registers the jobs with Quartz's default scheduler and starts it. A
 * record's cron overrides the config TriggerAt, and an inactive record suppresses both the
 * start-now and cron triggers. A job left with no trigger is still stored durably so the chain
 * listener can fire it. While the scheduler runs, SchedulerUpdateMessage notifications call
 * UpdateSchedule, which re-reads one job's record and reschedules, pauses or adds its cron
 * trigger. Stop shuts the scheduler down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Axis.Scheduler.Core.Configuration;
using Quartz;
using FenveNor.Services.Core.Logging;
using FenveNor.Services.Logging;
using Axis.Shared.Common.Logging;
using AxisBusinessService.Interfaces.SchedulerServices;
using AxisBusinessService.Model.Setup;
using Axis.SignalR.Client.Interfaces;
using Axis.SignalR.Messages;
using Quartz.Impl;
using Quartz.Impl.Matchers;
using Microsoft.Practices.ServiceLocation;

namespace Axis.Scheduler.Core
{
    public static class RunScheduler
    {
        private static readonly IScheduler Scheduler;
        /// <summary>
        /// Holds the config TriggerAt for each job Key. Run fills it, and UpdateTrigger reads it
        /// under the same lock when a record has no cron.
        /// </summary>
        private static readonly Dictionary<string, string> _appSettingsSchedule;
        private static ISchedulerBusinessService _businessService;
        private static readonly Bootstrapper _bootStrapper;

        /// <summary>
        /// Resolved lazily on first use, which comes after the static constructor has run the
        /// bootstrapper.
        /// </summary>
        private static ISchedulerBusinessService SchedulerBusinessService =>
                _businessService ??
                (_businessService = ServiceLocator.Current.GetInstance<ISchedulerBusinessService>());

        static RunScheduler()
        {
            _appSettingsSchedule = new Dictionary<string, string>();
            // The default scheduler is created here, but it fires triggers only after Run calls
            // Start.
            Scheduler = StdSchedulerFactory.GetDefaultScheduler();

            if (Application.Current == null)
            {
                new Application();
            }

            if (_bootStrapper == null)
            {
                _bootStrapper = new Bootstrapper();
                _bootStrapper.Run();

                // The logger is wired right after the bootstrapper run, before any logging in Run.
                ConfigureLogger();
            }
        }

        private static void ConfigureLogger()
        {
            var configurationProvider = ServiceLocator.Current.GetInstance<IFileSinkConfigurationProvider>();
            var enrichmentProvider = ServiceLocator.Current.GetInstance<IEnrichmentProvider>();
            var azureTableStorageConfigurationProvider = ServiceLocator.Current.GetInstance<IAzureTableStorageSinkConfigurationProvider>();

            var logger = LoggingServiceConfiguration.ConfigureLogger();
            var enrichedLogger = LoggingServiceConfiguration.ConfigureEnricher(logger, enrichmentProvider);
            var fileLogger = LoggingServiceConfiguration.ConfigureFileLogger(enrichedLogger, configurationProvider);
            LoggingServiceConfiguration.ConfigureAzureTableStorageLogger(fileLogger, azureTableStorageConfigurationProvider);
        }

        public static void Run()
        {
            LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Informational, "Starting Scheduled Services!");

            LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information, "Subscribing to Notification Messages");
            var messageClient = ServiceLocator.Current.GetInstance<INotificationMessageClient>();
            messageClient.SubscribeToMessage<SchedulerUpdateMessage>(UpdateSchedule);

            LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information, "Querying CronSchedules");

            // Fetched once for the whole loop; each config entry is matched to the record whose
            // JobKey equals its Key.
            var scheduledServices = SchedulerBusinessService.GetScheduledServices();

            foreach (var schedule in AxisSchedulerConfigurationHelper.GetScheduleElements())
            {
                LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information, "Configuring Job '" + schedule.Key + "'.");

                var jobKey = new JobKey(schedule.Key);
                var triggers = new Quartz.Collection.HashSet<ITrigger>();

                if (!string.IsNullOrEmpty(schedule.TriggerAt))
                {
                    // Add throws on a duplicate key; each config Key must be unique. TriggerAt
                    // defaults to "", so a chained job without a cron of its own is not stored.
                    lock (_appSettingsSchedule)
                    {
                        _appSettingsSchedule.Add(schedule.Key, schedule.TriggerAt);
                    }
                }

                var serviceSchedule = scheduledServices.FirstOrDefault(x => x.JobKey == schedule.Key);

                TriggerBuilder trigger = null;

                // A job with no record counts as active. For example, a record with Active false
                // skips both triggers, so the job falls to the durable-add branch.
                if (serviceSchedule == null || serviceSchedule.Active)
                {
                    // TriggerOnStart must read "true", ignoring case; any other text, such as "1"
                    // or "yes", adds no start trigger.
                    if (!string.IsNullOrEmpty(schedule.TriggerOnStart) && schedule.TriggerOnStart.Equals("true", 
                            StringComparison.InvariantCultureIgnoreCase))
                    {
                        trigger = TriggerBuilder.Create().StartNow();
                        triggers.Add(trigger.Build());

                        LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information, "Job '" + schedule.Key + "': Applying Trigger on Start.");
                    }

                    // Example: a blank record cron with TriggerAt "0 0 2 * * ?" uses that config
                    // cron, while a record cron of "0 30 1 * * ?" wins over TriggerAt.
                    var scheduleCron = serviceSchedule == null || string.IsNullOrWhiteSpace(serviceSchedule.CronSchedule) ? schedule.TriggerAt : serviceSchedule.CronSchedule;

                    if (!string.IsNullOrEmpty(scheduleCron))
                    {
                        trigger = TriggerBuilder.Create().WithCronSchedule(scheduleCron);
                        triggers.Add(trigger.Build());

                        LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information, 
                            "Job '" + schedule.Key + "': Applying CronSchedule.");
                    }
                }

                if (triggers.Count > 0)
                {
                    // A job already stored keeps its detail. Passing true to ScheduleJob replaces
                    // the stored job and any triggers with the same keys.
                    var job = CreateJobDetail(jobKey, schedule);
                    // A job whose type doesn't load is left out; the other jobs are still scheduled.
                    if (job == null) continue;
                    Scheduler.ScheduleJob(job, triggers, true);

                    LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information, 
                            "Job '" + schedule.Key + "': Scheduling Job.");
                }
                else if(Scheduler.GetJobDetail(jobKey) == null)
                {
                    // Durable storage is needed here because Quartz keeps a job with no trigger
                    // only when it is durable, and a chained job must be stored to be fired by
                    // name.
                    var job = CreateJobDetail(jobKey, schedule, true);
                    if (job == null) continue;
                    Scheduler.AddJob(job, true);

                    LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information, 
                            "Job '" + schedule.Key + "': Adding Job.");
                }

                LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Informational, 
                        "Job '" + schedule.Key + "': Configured.");
            }

            // Add listener
            Scheduler.ListenerManager.AddJobListener(new AxisJobChainListener(), GroupMatcher<JobKey>.AnyGroup());

            LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Informational, "Starting Schedule");
            // Start comes after all jobs and the chain listener are registered, so the first
            // firings already see the listener.
            Scheduler.Start();

            LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Informational, "Scheduler Started");
        }

        private static IJobDetail CreateJobDetail(JobKey jobKey, AxisSchedule schedule, bool storeDurably = false)
        {
            // Reusing a stored detail means a job configured again keeps its existing type and
            // data map.
            var job = Scheduler.GetJobDetail(jobKey);

            if (job == null)
            {
                // A JobType that doesn't resolve returns null, and Run skips that entry.
                if (schedule.Type == null)
                {
                    LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Error,
                        "Job '" + schedule.Key + "' cannot be configured. It is missing a proper type.");
                    return null;
                }

                var jobBuilder = GetJobBuilder(jobKey, schedule);
                job = jobBuilder.StoreDurably(storeDurably).Build();
            }

            return job;
        }

        private static JobBuilder GetJobBuilder(JobKey jobKey, AxisSchedule schedule)
        {
            // ToDictionary throws on a repeated data Key within one schedule. The data map carries
            // entries such as NextJobKey, which the chain listener reads.
            return JobBuilder.Create(schedule.Type)
                .WithIdentity(jobKey)
                .UsingJobData(new JobDataMap(schedule.AxisScheduleJobDataCollection
                    .Cast<AxisScheduleJobData>()
                    .ToDictionary(jobData => jobData.Key,
                        jobData => jobData.Value)));
        }

        /// <summary>
        /// Messages of any other type are ignored. The message's JobName is also the job key name
        /// used in Quartz.
        /// </summary>
        private static void UpdateSchedule(IMessage message)
        {
            LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information, "Received a message to update the schedule.");

            var updateMessage = message as SchedulerUpdateMessage;

            if (updateMessage == null)
            {
                return;
            }

            LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information, 
                "Updating Job '" + updateMessage.JobName + "'.");

            var service = SchedulerBusinessService.GetCronSchedule(updateMessage.JobName);
            UpdateTrigger(updateMessage.JobName, service);
        }

        public static void Stop()
        {
            LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Informational, "Scheduled Services Stopping");
            // Passing true waits for running jobs to finish before shutdown returns.
            Scheduler.Shutdown(true);
        }

        /// <summary>
        /// Decision order: a missing record only logs, and an inactive record pauses every trigger.
        /// Otherwise the cron comes from the record, else from the config TriggerAt, else all
        /// triggers are paused. With a cron, the job's first trigger is replaced, or a new trigger
        /// is scheduled when the job has none.
        /// </summary>
        private static void UpdateTrigger(string jobName, ScheduledServiceModel scheduledService)
        {
            if (scheduledService == null)
            {
                LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Error, 
                    "Cannot locate Scheduled Service '" + jobName + "' to update.");
                return;
            }

            var jobKey = new JobKey(jobName);
            var job = Scheduler.GetJobDetail(jobKey);

            if (!scheduledService.Active)
            {
                StopTriggers(jobKey);
                LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Informational,
                    "Job '" + jobName + "': Disabled.");
                return;
            }

            var cronSchedule = scheduledService.CronSchedule;
            
            if (string.IsNullOrWhiteSpace(cronSchedule))
            {
                lock (_appSettingsSchedule)
                {
                    // TryGetValue leaves cronSchedule null when the job had no TriggerAt, and the
                    // next check catches that.
                    _appSettingsSchedule.TryGetValue(jobName, out cronSchedule);
                }
            }

            if (string.IsNullOrWhiteSpace(cronSchedule))
            {
                LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Critical,
                    " Deleting job. Cannot find any schedule for Job '" + jobName + "'.");
                // The triggers are only paused; the job detail stays in the scheduler.
                StopTriggers(jobKey);
                return;
            }

            // Only the first trigger Quartz returns is replaced below; any other triggers of the
            // job stay as they are.
            var trigger = Scheduler.GetTriggersOfJob(jobKey).FirstOrDefault();
            if (trigger == null)
            {
                LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information,
                    "Creating a new Trigger for Job'" + jobName + "'.");

                // A job that never made it into the scheduler, such as one whose type failed to
                // load, can't get a trigger here.
                if (job == null)
                {
                    LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Error,
                        "Cannot locate Job '" + jobName + "' in the scheduler to update.");
                    return;
                }

                trigger = TriggerBuilder.Create().WithCronSchedule(cronSchedule).Build();

                // A job added durably at startup, for example one that was inactive then, gets its
                // first cron trigger this way.
                Scheduler.ScheduleJob(job, new Quartz.Collection.HashSet<ITrigger> { trigger }, true);
                return;
            }

            var cronTrigger = TriggerBuilder.Create().WithCronSchedule(cronSchedule).Build();
            LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information,
                    "Rescheduling Job '" + jobName + "'.");
            // The new trigger takes the old trigger's place for the same job.
            Scheduler.RescheduleJob(trigger.Key, cronTrigger);

            LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information,
                    "Job '" + jobName + "' Rescheduled.");
        }

        private static void StopTriggers(JobKey jobKey)
        {
            // Pausing keeps the triggers stored; an empty list for an unknown job pauses nothing.
            var triggers = Scheduler.GetTriggersOfJob(jobKey);

            foreach (var trigger in triggers)
            {
                Scheduler.PauseTrigger(trigger.Key);
            }
        }
    }
}
