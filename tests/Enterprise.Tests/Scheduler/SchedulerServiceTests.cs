using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using Axis.MessagingScheduler;
using Axis.Scheduler.Core;
using Axis.Scheduler.Core.Configuration;
using Quartz;
using Xunit;

namespace Enterprise.Tests.Scheduler
{
    public class SchedulerServiceTests
    {
        /// <summary>Axis.Scheduler.Service's output folder, built in the same configuration as the tests.</summary>
        private static string ServiceFolder
        {
            get
            {
                var testFolder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                var root = testFolder.Parent.Parent.Parent.Parent.Parent.FullName;
                return Path.Combine(root, "Axis.Scheduler.Service", "bin", testFolder.Parent.Name, testFolder.Name) + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>Runs calls in a domain set up as the service's: its folder and its config file.</summary>
        private static void InServiceDomain(Action<ServiceCalls> calls)
        {
            var domain = AppDomain.CreateDomain("SchedulerService", null, new AppDomainSetup
            {
                ApplicationBase = ServiceFolder,
                ConfigurationFile = ServiceFolder + "Axis.Scheduler.Service.exe.config"
            });
            try
            {
                // Loaded from its bytes, this assembly finds what it names in the service's folder, as the service would.
                domain.Load(File.ReadAllBytes(new Uri(typeof(ServiceCalls).Assembly.CodeBase).LocalPath));
                calls((ServiceCalls)domain.CreateInstanceAndUnwrap(typeof(ServiceCalls).Assembly.FullName, typeof(ServiceCalls).FullName));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>Axis.Scheduler.Core's configuration and bootstrapper, called inside the service's domain.</summary>
        public class ServiceCalls : MarshalByRefObject
        {
            /// <summary>Each schedule as RunScheduler reads it: key, job type, cron, next job, and whether the type loads as a job.</summary>
            public string[][] ReadSchedules() => AxisSchedulerConfigurationHelper.GetScheduleElements()
                .Select(s => new[]
                {
                    s.Key, s.JobType, s.TriggerAt,
                    s.AxisScheduleJobDataCollection.Cast<AxisScheduleJobData>().SingleOrDefault(d => d.Key == "NextJobKey")?.Value,
                    (s.Type != null && typeof(IJob).IsAssignableFrom(s.Type)).ToString()
                })
                .ToArray();

            /// <summary>The jobs Axis.Scheduler.Jobs holds, named as a config's JobType names them.</summary>
            public string[] JobsOf013() => Assembly.Load("Axis.Scheduler.Jobs").GetTypes()
                .Where(t => typeof(IJob).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => t.FullName + ", Axis.Scheduler.Jobs")
                .ToArray();

            /// <summary>Runs the scheduler's bootstrapper; gives the files the catalog's assemblies were loaded from.</summary>
            public string[] Bootstrap()
            {
                var bootstrapper = new Bootstrapper();
                bootstrapper.Run();
                return bootstrapper.AggregateCatalog.Catalogs.OfType<AssemblyCatalog>().Select(c => c.Assembly.Location).ToArray();
            }
        }

        [Fact]
        public void ServiceConfigSchedulesEveryJobWithItsCronAndChainAndEachTypeLoadsFromTheServiceFolder()
        {
            string[][] schedules = null;
            string[] jobs = null;
            InServiceDomain(calls =>
            {
                schedules = calls.ReadSchedules();
                jobs = calls.JobsOf013();
            });
            var byKey = schedules.ToDictionary(s => s[0]);

            // Every job of Axis.Scheduler.Jobs and Axis.MessagingScheduler's data-sync check, once each, and each loads
            // as a Quartz job.
            var dataSync = typeof(DataSyncVerificationScheduler).FullName + ", Axis.MessagingScheduler";
            Assert.Equal(17, jobs.Length);
            Assert.Equal(jobs.Concat(new[] { dataSync }).OrderBy(t => t), schedules.Select(s => s[1]).OrderBy(t => t));
            Assert.All(schedules, s => Assert.Equal("True", s[4]));

            // A cron is valid Quartz; a job without one is run by the job whose NextJobKey names it.
            Assert.All(schedules.Where(s => s[2] != ""), s => Assert.True(CronExpression.IsValidExpression(s[2]), s[0] + ": " + s[2]));
            Assert.All(schedules.Where(s => s[3] != null), s => Assert.Contains(s[3], byKey.Keys));
            Assert.All(schedules.Where(s => s[2] == ""), s => Assert.Contains(schedules, other => other[3] == s[0]));

            Assert.Equal("Monthly Store Sales Rollup", byKey["Daily Store Rollup"][3]);
            Assert.Equal("Process Membership Payments", byKey["Generate Recurring Membership Payments"][3]);
            Assert.Equal("Declined Memberships Email Notification", byKey["Process Membership Payments"][3]);
            var dataSyncCron = ((ICronTrigger)DataSyncVerificationScheduler.ScheduleOn().Build()).CronExpressionString;
            Assert.Equal(dataSyncCron, schedules.Single(s => s[1] == dataSync)[2]);
        }

        [Fact]
        public void BootstrapperComposesFromTheServiceFolder()
        {
            string[] files = null;
            InServiceDomain(calls => files = calls.Bootstrap());

            Assert.Equal(13, files.Length);
            Assert.All(files, file => Assert.Equal(ServiceFolder, Path.GetDirectoryName(file) + Path.DirectorySeparatorChar));
        }
    }
}
