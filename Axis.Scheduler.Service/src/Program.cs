using System;
using System.ServiceProcess;
using Axis.MessagingScheduler;
using Axis.Scheduler.Core;

namespace Axis.Scheduler.Service
{
    /// <summary>
    /// Starts the scheduler: as a Windows service, or with "--console" in the foreground until Enter is pressed.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // The data-sync check (Axis.MessagingScheduler) resolves its clients from the shared Unity container; register them before any job runs.
            MessagingSchedulerDiInitialize.Instance.InitializeComponent();

            if (args.Length > 0 && args[0] == "--console")
            {
                RunScheduler.Run();
                Console.WriteLine("Scheduler running; press Enter to stop.");
                Console.ReadLine();
                RunScheduler.Stop();
                return;
            }

            ServiceBase.Run(new SchedulerService());
        }
    }
}
