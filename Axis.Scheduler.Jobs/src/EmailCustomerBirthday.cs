/*
 * Each run resolves the customer birthday email service and has it send the birthday emails.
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
    public class EmailCustomerBirthday : JobBase
    {
        protected override string JobName
        {
            get { return "Customer Birthday Email"; }
        }

        public override void ExecuteJob(Quartz.IJobExecutionContext jobContext)
        {
            var emailBirthdayCustomerService = ServiceLocator.Current.GetInstance<ICustomerBirthdayEmail>();
            emailBirthdayCustomerService.SendBirthdayCustomersEmails();
        }
    }
}
