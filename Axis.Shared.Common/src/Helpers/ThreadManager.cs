/*
 * Starts work off the calling thread through BackgroundWorker, a thread-pool timed wait, the
 * thread-pool queue or Task.Factory, and returns at once without a handle, so callers learn of
 * completion only through their own callbacks. The methods are virtual, so the exported part can
 * be subclassed.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace Axis.Shared.Common.Helpers
{
    /// <summary>
    /// Provie methods to handle asynchronous operations
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ThreadManager
    {
        public virtual void CreateBackgroundWorker(Action<object, DoWorkEventArgs> task, Action action)
        {
            var backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += (sender, args) =>
            {
                task(sender, args);
            };

            // This handler runs on the context captured by RunWorkerAsync, so a caller on a UI
            // thread gets action back on that thread. action takes no arguments and runs even when
            // task threw; the exception task threw is then rethrown on that context.
            backgroundWorker.RunWorkerCompleted += (sender, args) =>
            {
                action();
                if (args.Error != null)
                {
                    ExceptionDispatchInfo.Capture(args.Error).Throw();
                }
            };
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Register a callback to be executed once on the thread pool after the given time span has elapsed
        /// </summary>
        /// <param name="callback">The callback to be executed when the time span has elapsed</param>
        /// <param name="state">A state object passed to the thread pool registration</param>
        /// <param name="timespan">The amount of time to wait before the callback is executed</param>
        public virtual void RegisterWaitForSingleObject(Action callback, object state, TimeSpan timespan)
        {
            // The event is never signalled, so the wait always times out and callback runs once
            // after timespan. The state object is not passed on to callback.
            var waitEvent = new AutoResetEvent(false);
            RegisteredWaitHandle registration = null;
            var sync = new object();
            lock (sync)
            {
                registration = ThreadPool.RegisterWaitForSingleObject(waitEvent, (obj, timedOut) =>
                {
                    try
                    {
                        callback();
                    }
                    finally
                    {
                        lock (sync)
                        {
                            registration.Unregister(null);
                            waitEvent.Dispose();
                        }
                    }
                }, state, timespan, true);
            }
        }

        /// <summary>
        /// Add a task to the queue user-worker thread pool
        /// </summary>
        public virtual void QueueUserWorkItem(Action<object> waitCallBack, object state)
        {
            ThreadPool.QueueUserWorkItem((obj) =>
            {
                waitCallBack(obj);
            }, state);
        }

        public virtual void StartNew(Action action)
        {
            Task.Factory.StartNew(action);
        }

        public virtual void StartNew(Action action, Action<Task> continueWith)
        {
            // The continuation receives the finished task whether it completed, faulted or was
            // cancelled.
            Task.Factory.StartNew(action).ContinueWith(continueWith);
        }
    }
}
