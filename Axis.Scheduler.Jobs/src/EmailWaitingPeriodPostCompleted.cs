/*
 * Each run resolves the waiting-period post-completed email service and has it send those emails.
 */
using Axis.Scheduler.Core;
using AxisBusinessService.Interfaces.EmailServices;
using Microsoft.Practices.ServiceLocation;
using Quartz;

namespace Axis.Scheduler.Jobs.Jobs
{
    /// <summary>
    /// Without DisallowConcurrentExecution, Quartz may start this job while an earlier run is still
    /// in progress.
    /// </summary>
    public class EmailWaitingPeriodPostCompleted : JobBase
    {
        protected override string JobName => "Email Waiting Period Post-Completed";

        public override void ExecuteJob(IJobExecutionContext JobContext)
        {
            var waitingPeriodPostCompletedService = ServiceLocator.Current.GetInstance<IWaitingPeriodPostCompletedEmail>();
            waitingPeriodPostCompletedService.SendWaitingPeriodPostCompletedEmails();
        }
    }
}
