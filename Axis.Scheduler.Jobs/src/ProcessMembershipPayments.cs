/*
 * Each run resolves the membership recurring service and has it process recurring membership
 * payments. Unlike the generate job, this job does not set company store app settings first.
 */
using AxisBusinessService.Interfaces.Memberships;
using Axis.Scheduler.Core;
using Microsoft.Practices.ServiceLocation;
using Quartz;

namespace Axis.Scheduler.Jobs.Jobs
{
    public class ProcessMembershipPayments : JobBase
    {
        protected override string JobName => "Process Membership Payments";

        public override void ExecuteJob(IJobExecutionContext jobContext)
        {
            var processRecurringPayment = ServiceLocator.Current.GetInstance<IMembershipRecurringBusinessService>();
            processRecurringPayment.ProcessRecurringMembershipPayments();
        }
    }
}
