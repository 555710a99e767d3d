/*
 * Checks that a SchedulerUpdateMessage survives the hub's path. It is wrapped in an
 * AxisMessageContainer, serialized to JSON and deserialized again, then handed to
 * SubscriptionTracking.ExecuteOnReceived, which must call the handler subscribed for that message
 * type.
 */
using Axis.Shared.Common.Helpers;
using Axis.SignalR.Client.Implementation;
using Axis.SignalR.Messages;
using Xunit;

namespace Enterprise.Tests.Messaging
{
    public class SignalRMessageTests
    {
        [Fact]
        public void ContainerRoundTripsToTheSubscribedHandler()
        {
            // What travels through the hub: the container, serialized by the shared serializer.
            var sent = JsonSerializer.Serialize(new AxisMessageContainer(new SchedulerUpdateMessage { JobName = "Daily Store Rollup" }));
            var received = JsonSerializer.Deserialize<AxisMessageContainer>(sent);

            IMessage handled = null;
            SubscriptionTracking.Subscribe<SchedulerUpdateMessage>(m => handled = m);
            try
            {
                SubscriptionTracking.ExecuteOnReceived(received);
            }
            finally
            {
                // SubscriptionTracking is used statically, so the handler is removed in finally
                // even if dispatch throws; otherwise it would still be registered for later tests.
                SubscriptionTracking.Unsubscribe<SchedulerUpdateMessage>();
            }

            // IsType fails with a clear message if handled is still null or another type, before
            // JobName is read.
            Assert.Equal("Daily Store Rollup", Assert.IsType<SchedulerUpdateMessage>(handled).JobName);
        }
    }
}
