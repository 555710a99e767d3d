using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Threading;
using Axis.SignalR.Client.Implementation;
using Axis.SignalR.Messages;
using Axis.SignalR.Server;
using Xunit;

namespace Enterprise.Tests.Messaging
{
    /// <summary>
    /// Axis.SignalR.Client.Implementation's client against the notification hub stand-in at MessagingServiceUrl. The
    /// client keeps one connection per application domain (static Instance, static connection state), as each program
    /// that uses it does; each client of the test lives in a domain of its own.
    /// </summary>
    public class NotificationHubTests
    {
        /// <summary>One program's notification client, in the domain it is created in.</summary>
        public class NotificationPeer : MarshalByRefObject
        {
            private readonly List<string> _received = new List<string>();
            private readonly AutoResetEvent _countArrived = new AutoResetEvent(false);
            private int _count = -1;
            private bool _countRequested;

            public void SubscribeToSchedulerUpdates()
            {
                NotificationMessageClient.Instance.SubscribeToMessage<SchedulerUpdateMessage>(
                    m => Record("update " + ((SchedulerUpdateMessage)m).JobName));
            }

            public void SubscribeToDesktopNotifications()
            {
                NotificationMessageClient.Instance.SubscribeToMessage<DesktopNotificationMessage>(
                    m => Record("desktop " + ((DesktopNotificationMessage)m).Title));
            }

            /// <summary>
            /// A local handler for the updates that joins no group at the hub: it hears one only if the
            /// hub pushes it outside the update's group.
            /// </summary>
            public void OverhearSchedulerUpdates()
            {
                SubscriptionTracking.Subscribe<SchedulerUpdateMessage>(m => Record("overheard " + ((SchedulerUpdateMessage)m).JobName));
            }

            public void SendSchedulerUpdate(string jobName)
            {
                NotificationMessageClient.Instance.SendMessage(new SchedulerUpdateMessage { JobName = jobName });
            }

            /// <summary>The hub's count for the type, or -1 when no answer came.</summary>
            public int SubscriberCount(Type messageType)
            {
                if (!_countRequested)
                {
                    NotificationMessageClient.Instance.OnActiveSubscriberCountReceived(c => { _count = c; _countArrived.Set(); });
                    _countRequested = true;
                }
                NotificationMessageClient.Instance.RequestActiveSubscriberCount(messageType);
                return _countArrived.WaitOne(5000) ? _count : -1;
            }

            public string[] Received
            {
                get { lock (_received) return _received.ToArray(); }
            }

            private void Record(string message)
            {
                lock (_received) _received.Add(message);
            }
        }

        private static bool WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(20)) return false;
                Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>The hub, in a domain of its own as a server is.</summary>
        public class HubHost : MarshalByRefObject
        {
            private IDisposable _server;

            public void Start(string url)
            {
                _server = new NotificationHubServer(url);
            }

            public void Stop()
            {
                _server.Dispose();
            }
        }

        [Fact]
        public void NotificationReachesTheSubscriberOfItsTypeAndNotAnotherType()
        {
            using (var hubDomain = new OwnDomain("Hub"))
            using (var subscriberDomain = new OwnDomain("Subscriber"))
            using (var senderDomain = new OwnDomain("Sender"))
            {
                var hub = hubDomain.Create<HubHost>();
                hub.Start(ConfigurationManager.AppSettings["MessagingServiceUrl"]);
                var subscriber = subscriberDomain.Create<NotificationPeer>();
                var sender = senderDomain.Create<NotificationPeer>();
                subscriber.SubscribeToSchedulerUpdates();
                sender.SubscribeToDesktopNotifications();
                sender.OverhearSchedulerUpdates();
                // The client does not wait for the hub to add it to the group: wait for the count.
                Assert.True(WaitFor(() => sender.SubscriberCount(typeof(SchedulerUpdateMessage)) == 1));

                sender.SendSchedulerUpdate("Daily Store Rollup");

                Assert.True(WaitFor(() => subscriber.Received.Length > 0));
                Assert.Equal(new[] { "update Daily Store Rollup" }, subscriber.Received);
                Thread.Sleep(500);
                Assert.Empty(sender.Received);
                hub.Stop();
            }
        }
    }
}
