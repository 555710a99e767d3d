/*
 * Each run resolves the membership expiration email service and has it send the
 * expiring-membership emails.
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
    public class EmailExpiringMemberships : JobBase
    {
        protected override string JobName => "Expiring Membership Email Notification";

        public override void ExecuteJob(Quartz.IJobExecutionContext jobContext)
        {
            var sendExpiringMembershipEmailService = ServiceLocator.Current.GetInstance<IMembershipExpirationEmail>();
            sendExpiringMembershipEmailService.SendExpiringMembershipsEmails();
        }
    }
}
