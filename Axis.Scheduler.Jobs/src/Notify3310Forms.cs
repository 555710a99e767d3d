/*
 * Sets company store app settings, then checks whether 3310-4 and 3310-12 firearm forms are due
 * for today. For each type that is due, it publishes a desktop notification. The two checks are
 * independent, so a run sends zero, one or two messages. Failures while publishing are logged and
 * swallowed, while failures in the checks propagate out of the job.
 */
using System;
using Axis.Scheduler.Core;
using Axis.Shared.Common.Logging;
using Axis.SignalR.Client.Interfaces;
using Axis.SignalR.Messages;
using AxisBusinessService.Interfaces.CompanyStoreServices;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisConstantLibrary;
using Microsoft.Practices.ServiceLocation;
using Quartz;
using ServiceLocator = Microsoft.Practices.ServiceLocation.ServiceLocator;

namespace Axis.Scheduler.Jobs.Jobs
{
    public class Notify3310Forms : JobBase
    {
        protected override string JobName
        {
            get { return "Form 3310 Notifications";}
        }

        public override void ExecuteJob(IJobExecutionContext context)
        {
            var formService = ServiceLocator.Current.GetInstance<IForm3310BusinessService>();

            var storeService = ServiceLocator.Current.GetInstance<ICompanyStoreBusinessService>();
            storeService.SetCompanyStoreAppSettings();

            // DateTime.Today is the local date at midnight, so both checks use the same current
            // day.
            if (formService.CheckForFormsToGenerate(FirearmDocumentType.Document33104, DateTime.Today))
            {
                PublishMessage("New 3310-4 Forms!", "There are new 3310-4 forms to generate.");
            }

            // This check runs whether or not the 3310-4 check found forms, because PublishMessage
            // never throws out to here.
            if(formService.CheckForFormsToGenerate(FirearmDocumentType.Document33112, DateTime.Today))
            {
                PublishMessage("New 3310-12 Forms!", "There are new 3310-12 forms to generate.");
            }
        }

        /// <summary>
        /// Builds the message, resolves the client, logs the outgoing text and then sends it. Any
        /// exception from resolving, logging or sending is logged as an error and not rethrown.
        /// </summary>
        private void PublishMessage(string title, string message)
        {
            var notificationMessage = new DesktopNotificationMessage {Title = title, Message = message};

            try
            {
                var notify = ServiceLocator.Current.GetInstance<INotificationMessageClient>();
                LogManager.WriteLog(LoggingKey.ProcessNewForm3310, LogSeverityEnum.Information, "Form 3310: Sending Message: " + message);
                notify.SendMessage(notificationMessage);
            }
            catch (Exception e)
            {
                // Only the exception message is logged, not its stack trace or inner exception.
                LogManager.WriteLog(LoggingKey.ProcessNewForm3310, LogSeverityEnum.Error, "Form 3310: Could not publish to messages of type " + typeof(DesktopNotificationMessage).Name + ". Exception Message: " + e.Message);
            }
        }
    }
}
