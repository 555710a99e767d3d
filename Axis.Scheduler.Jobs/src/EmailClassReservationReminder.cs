/*
 * Each run resolves the class reservation reminder email service and has it send its reminder
 * emails.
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
    public class EmailClassReservationReminder : JobBase
    {
        protected override string JobName
        {
            get { return "Class Reservation Email Reminder"; }
        }

        public override void ExecuteJob(Quartz.IJobExecutionContext jobContext)
        {
            var sendEmailService = ServiceLocator.Current.GetInstance<IClassReservationReminderEmail>();
            sendEmailService.SendClassReservationEmails();
        }
    }
}
