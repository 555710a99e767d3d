/*
 * Checks that the chain listener, on a one-worker in-memory Quartz scheduler, triggers the job
 * named by a finished run's NextJobKey only when that run succeeded. RecordingJob writes each
 * run's key into one static queue and throws when its data holds "Fail". Job builds the stored,
 * trigger-less job details. RunsDone's semaphore is released once per finished run, so the test
 * can wait for a given number of runs before checking the queue and the triggers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using Axis.Scheduler.Core;
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Matchers;
using Xunit;

namespace Enterprise.Tests.Scheduler
{
    public class AxisJobChainListenerTests
    {
        /// <summary>Records each run by its key; a run whose data holds "Fail" throws out of Execute.</summary>
        public class RecordingJob : IJob
        {
            /// <summary>
            /// Static, so runs of every job instance Quartz creates land in one queue. It is never
            /// cleared, which is why the second expected array still starts with Daily and Monthly.
            /// </summary>
            public static readonly ConcurrentQueue<string> Runs = new ConcurrentQueue<string>();

            public void Execute(IJobExecutionContext context)
            {
                Runs.Enqueue(context.JobDetail.Key.Name);
                // The "Fail" entry reaches the merged map from the job detail that Job built;
                // triggers here carry no data of their own.
                if (context.MergedJobDataMap.ContainsKey("Fail"))
                {
                    throw new InvalidOperationException("The run failed.");
                }
            }
        }

        /// <summary>Added after the chain listener, so a release means the chain listener is done with that run.</summary>
        private class RunsDone : IJobListener
        {
            /// <summary>
            /// Starts at zero, so each Wait returns only after one more JobWasExecuted has released
            /// it; two Waits in a row therefore cover two finished runs.
            /// </summary>
            public readonly SemaphoreSlim Done = new SemaphoreSlim(0);
            public string Name => "RunsDone";
            public void JobToBeExecuted(IJobExecutionContext context) { }
            public void JobExecutionVetoed(IJobExecutionContext context) { }
            /// <summary>
            /// Called for failed runs as well, with the exception passed in, so the test can also
            /// wait for Generate's throwing run.
            /// </summary>
            public void JobWasExecuted(IJobExecutionContext context, JobExecutionException jobException) => Done.Release();
        }

        /// <summary>
        /// StoreDurably lets AddJob keep a job with no trigger. A null nextJobKey leaves NextJobKey
        /// out, which marks the end of a chain (Monthly, Process).
        /// </summary>
        private static IJobDetail Job(string key, string nextJobKey, bool fail = false)
        {
            var data = new JobDataMap();
            if (nextJobKey != null) data.Put("NextJobKey", nextJobKey);
            if (fail) data.Put("Fail", "true");
            return JobBuilder.Create<RecordingJob>().WithIdentity(key).UsingJobData(data).StoreDurably().Build();
        }

        /// <summary>
        /// Two cases on one scheduler. Daily succeeds, so Monthly must follow it. Generate throws,
        /// so Process must get no trigger and never run.
        /// </summary>
        [Fact]
        public void NextJobRunsAfterASuccessfulRunOnlyAndAFailedRunEndsTheChain()
        {
            // Quartz's in-memory scheduler, one worker, listened to as RunScheduler listens to it.
            var scheduler = new StdSchedulerFactory(new NameValueCollection
            {
                ["quartz.scheduler.instanceName"] = "ChainTest",
                ["quartz.threadPool.threadCount"] = "1"
            }).GetScheduler();
            var done = new RunsDone();
            // The chain listener is added before done, so done's release comes after the chain
            // listener has handled the same run.
            scheduler.ListenerManager.AddJobListener(new AxisJobChainListener(), GroupMatcher<JobKey>.AnyGroup());
            scheduler.ListenerManager.AddJobListener(done, GroupMatcher<JobKey>.AnyGroup());
            // The true argument replaces any stored job with the same key.
            scheduler.AddJob(Job("Daily", "Monthly"), true);
            scheduler.AddJob(Job("Monthly", null), true);
            scheduler.AddJob(Job("Generate", "Process", fail: true), true);
            scheduler.AddJob(Job("Process", null), true);
            // Started only after the listeners and jobs are in place, so the first triggered run
            // already passes through both listeners.
            scheduler.Start();
            try
            {
                scheduler.TriggerJob(new JobKey("Daily"));
                // Two releases are expected: Daily's run, then the Monthly run the chain listener
                // triggered. If the first wait times out, && skips the second.
                Assert.True(done.Done.Wait(TimeSpan.FromSeconds(20)) && done.Done.Wait(TimeSpan.FromSeconds(20)));
                Assert.Equal(new[] { "Daily", "Monthly" }, RecordingJob.Runs.ToArray());

                scheduler.TriggerJob(new JobKey("Generate"));
                // A single release: Generate's failing run, with nothing chained after it.
                Assert.True(done.Done.Wait(TimeSpan.FromSeconds(20)));
                // Checked once Generate's run is done, so an empty list means the chain listener
                // scheduled no Process run after the failure.
                Assert.Empty(scheduler.GetTriggersOfJob(new JobKey("Process")));
                Assert.Equal(new[] { "Daily", "Monthly", "Generate" }, RecordingJob.Runs.ToArray());
            }
            finally
            {
                // Shutdown(true) waits for running jobs to finish before it returns, so no worker
                // is still running after the test.
                scheduler.Shutdown(true);
            }
        }
    }
}
