/*
 * Each run resolves the waiting-period pre-completed email service and has it send those emails.
 */
using Axis.Scheduler.Core;
using AxisBusinessService.Interfaces.EmailServices;
using Microsoft.Practices.ServiceLocation;

namespace Axis.Scheduler.Jobs.Jobs
{
    /// <summary>
    /// Without DisallowConcurrentExecution, Quartz may start this job while an earlier run is still
    /// in progress.
    /// </summary>
    public class EmailWaitingPeriodPreCompleted : JobBase
    {
        protected override string JobName => "Email Waiting Period Pre-Completed";

        public override void ExecuteJob(Quartz.IJobExecutionContext jobContext)
        {
            var waitingPeriodPreCompletedService = ServiceLocator.Current.GetInstance<IWaitingPeriodPreCompletedEmail>();
            waitingPeriodPreCompletedService.SendWaitingPeriodPreCompletedEmails();
        }
    }
}
