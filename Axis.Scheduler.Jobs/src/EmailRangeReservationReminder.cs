/*
 * Each run resolves the range reservation email service and has it send the range reservation
 * reminder emails.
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
    public class EmailRangeReservationReminder : JobBase
    {
        protected override string JobName
        {
            get { return "Range Reservation Email Reminder"; }
        }

        public override void ExecuteJob(Quartz.IJobExecutionContext jobContext)
        {
            var sendEmailService = ServiceLocator.Current.GetInstance<IRangeReservationEmail>();
            sendEmailService.SendRangeReservationEmails();
        }
    }
}
