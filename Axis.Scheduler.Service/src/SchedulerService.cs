using System.ServiceProcess;
using Axis.Scheduler.Core;

namespace Axis.Scheduler.Service
{
    /// <summary>
    /// Windows service host of the scheduler: starts the scheduled jobs and stops them with the service.
    /// </summary>
    public class SchedulerService : ServiceBase
    {
        public SchedulerService()
        {
            ServiceName = "Axis.Scheduler.Service";
        }

        protected override void OnStart(string[] args)
        {
            RunScheduler.Run();
        }

        protected override void OnStop()
        {
            RunScheduler.Stop();
        }
    }
}
