// Stand-in for Prism's publish/subscribe events (Prism.Events.EventBase, PubSubEvent<TPayload>,
// SubscriptionToken); Prism is not served by any registry. Written from the callers in this tree
// (VALSAVEX.Common.Infrastructure derives RibbonButtonEvent, RibbonButtonDisabledEvent, PADSelectedFilterEvent and
// WorkOrderCreatedEvent from PubSubEvent<T>). Subscribers are held by strong references and called
// on the publishing thread.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prism.Events
{
    /// <summary>
    /// Base of the events the event aggregator hands out.
    /// </summary>
    public abstract class EventBase
    {
    }

    /// <summary>
    /// Identifies one subscription so that it can be removed again.
    /// </summary>
    public sealed class SubscriptionToken
    {
    }

    /// <summary>
    /// An event that delivers each published payload to every current subscriber.
    /// </summary>
    public class PubSubEvent<TPayload> : EventBase
    {
        private readonly object _sync = new object();
        private readonly List<KeyValuePair<SubscriptionToken, Action<TPayload>>> _subscriptions =
            new List<KeyValuePair<SubscriptionToken, Action<TPayload>>>();

        /// <summary>
        /// Adds a subscriber; it is called with the payload of every later Publish.
        /// </summary>
        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));

            var token = new SubscriptionToken();
            lock (_sync)
            {
                _subscriptions.Add(new KeyValuePair<SubscriptionToken, Action<TPayload>>(token, action));
            }
            return token;
        }

        /// <summary>
        /// Removes the subscription the token names.
        /// </summary>
        public void Unsubscribe(SubscriptionToken token)
        {
            lock (_sync)
            {
                _subscriptions.RemoveAll(s => s.Key == token);
            }
        }

        /// <summary>
        /// Removes every subscription of the given delegate.
        /// </summary>
        public void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (_sync)
            {
                _subscriptions.RemoveAll(s => s.Value == subscriber);
            }
        }

        /// <summary>
        /// Calls each subscriber with the payload, in the order they subscribed.
        /// </summary>
        public void Publish(TPayload payload)
        {
            List<Action<TPayload>> subscribers;
            lock (_sync)
            {
                subscribers = _subscriptions.Select(s => s.Value).ToList();
            }

            foreach (var subscriber in subscribers)
                subscriber(payload);
        }
    }
}
