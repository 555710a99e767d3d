/*
 * Each run resolves the Windows services monitor and asks it to restart Windows services. Quartz
 * blocks overlapping runs of this job.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Axis.Scheduler.Core;
using AxisBusinessService.Interfaces.SchedulerServices;
using Microsoft.Practices.ServiceLocation;
using Quartz;

namespace Axis.Scheduler.Jobs.Jobs
{
    [DisallowConcurrentExecution]
    public class ServicesMonitor : JobBase
    {
        protected override string JobName
        {
            get { return "Services Monitoring System"; }
        }

        public override void ExecuteJob(IJobExecutionContext jobContext)
        {
            try
            {
                var service = ServiceLocator.Current.GetInstance<IWindowsServicesMonitorService>();
                service.RestartWindowsServices();
            }
            catch (Exception e)
            {
                // The exception is written to the console and then rethrown with its original
                // stack trace, so the caller still sees the failure.
                Console.WriteLine(e);
                throw;
            }
        }
    }
}
