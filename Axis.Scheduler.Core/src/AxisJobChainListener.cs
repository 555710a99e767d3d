/*
 * Chains Quartz jobs: after a job finishes without an exception, it reads the name stored under
 * "NextJobKey" in the job's merged data and fires that job at once through the same scheduler.
 * Each job in a chain therefore names its successor. A failed run is only logged, and the chain
 * ends there. RunScheduler.Run registers one instance for every job group, and the job data comes
 * from each schedule's config entries.
 */
using System;
using Axis.Shared.Common.Logging;
using Quartz;

namespace Axis.Scheduler.Core
{
    public class AxisJobChainListener : IJobListener
    {
        /// <summary>
        /// Does nothing, so a vetoed job neither logs nor starts its successor.
        /// </summary>
        public void JobExecutionVetoed(IJobExecutionContext context)
        {
            //Invoked when a Trigger that has fired is vetoed by a ITriggerListener before 
            //the IJobExecution occurs. The ITrigger may have the same reason to recur on the next 
            //firing as it does on on this one, and often will. 
        }

        public void JobToBeExecuted(IJobExecutionContext context)
        {
            LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information, $"AxisJobChainListener noticed that {context.JobDetail.Key} is about to be executed");
        }

        public void JobWasExecuted(IJobExecutionContext context, JobExecutionException jobException)
        {
            if (jobException == null)
            {
                LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information,$"AxisJobChainListener noticed job {context.JobDetail.Key.Name} in group {context.JobDetail.Key.Group} was executed successfully");

                // The merged map combines the job's data with the data of the trigger that fired,
                // so a trigger could also supply NextJobKey.
                var nextScheduledJobKey = Convert.ToString(context.MergedJobDataMap.GetString("NextJobKey"));

                if (!string.IsNullOrEmpty(nextScheduledJobKey))
                {
                    // Only a name is given, so the key falls in Quartz's default group. This
                    // matches RunScheduler, which stores jobs keyed by the config Key alone.
                    var nextJobKey = new JobKey(nextScheduledJobKey);

                    LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information,
                        $"AxisJobChainListener is scheduling {nextScheduledJobKey} to be executed next after {context.JobDetail.Key.Name}");

                    context.Scheduler.TriggerJob(nextJobKey);
                }
                else
                {
                    LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information,
                        $"AxisJobChainListener found no job to be executed sequentially");
                }
            }
            else
            {
                LogManager.WriteLog(LoggingKey.Scheduler, LogSeverityEnum.Information,
                    $"AxisJobChainListener noticed an exception occured while executing job: {context.JobDetail.Key.Name} in group {context.JobDetail.Key.Group} with following details : {jobException.Message}");
            }
        }

        /// <summary>
        /// Quartz identifies the listener by this name.
        /// </summary>
        public string Name => "AxisJobChainListener";
    }
}
