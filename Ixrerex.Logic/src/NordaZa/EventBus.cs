/*
 * Publish and subscribe inside the process, keyed by an enum channel. Subscribe stores a callback,
 * Send finds the matching subscriptions and calls them, and Unsubscribe drops them. One lock on
 * the list guards every change. Subscribers are held by strong reference until they unsubscribe.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NordaZa
{
    /// <summary>
    /// In-process events: a subscription is kept per subscriber, channel, sender type and argument type, and a
    /// send reaches the subscriptions whose channel, sender type and argument type match.
    /// </summary>
    public class EventBus : IEventBus
    {
        public static EventBus Instance { get; } = new EventBus();

        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        /// <summary>
        /// The one-argument Send reaches only subscriptions made with Subscribe of TSender alone,
        /// whose ArgsType is null. The sender type must match exactly, not through a base class.
        /// </summary>
        public void Send<TSender>(TSender sender, Enum channel) where TSender : class =>
            Publish<Action<TSender>>(channel, typeof(TSender), null, callback => callback(sender));

        public void Send<TSender, TArgs>(TSender sender, Enum channel, TArgs args) where TSender : class =>
            Publish<Action<TSender, TArgs>>(channel, typeof(TSender), typeof(TArgs), callback => callback(sender, args));

        public void Subscribe<TSender>(object subscriber, Enum channel, Action<TSender> callback) where TSender : class =>
            Add(new Subscription(subscriber, channel, typeof(TSender), null, callback));

        public void Subscribe<TSender, TArgs>(object subscriber, Enum channel, Action<TSender, TArgs> callback) where TSender : class =>
            Add(new Subscription(subscriber, channel, typeof(TSender), typeof(TArgs), callback));

        /// <summary>
        /// Removal builds a probe without a callback. SameKey ignores callbacks, so the probe still
        /// matches the stored entry.
        /// </summary>
        public void Unsubscribe<TSender>(object subscriber, Enum channel) where TSender : class =>
            Remove(new Subscription(subscriber, channel, typeof(TSender), null, null));

        public void Unsubscribe<TSender, TArgs>(object subscriber, Enum channel) where TSender : class =>
            Remove(new Subscription(subscriber, channel, typeof(TSender), typeof(TArgs), null));

        /// <summary>
        /// A subscriber subscribing again to the same key replaces its callback.
        /// </summary>
        private void Add(Subscription subscription)
        {
            lock (_subscriptions)
            {
                // RemoveAll before Add keeps at most one entry per key. For example, subscribing
                // twice with callbacks A then B leaves only B.
                _subscriptions.RemoveAll(s => s.SameKey(subscription));
                _subscriptions.Add(subscription);
            }
        }

        private void Remove(Subscription subscription)
        {
            lock (_subscriptions)
            {
                _subscriptions.RemoveAll(s => s.SameKey(subscription));
            }
        }

        /// <summary>
        /// Callbacks run on the sender's thread, over a copy of the list, so a callback may unsubscribe.
        /// </summary>
        private void Publish<TCallback>(Enum channel, Type senderType, Type argsType, Action<TCallback> invoke)
        {
            Subscription[] matching;
            lock (_subscriptions)
            {
                // The callbacks run outside the lock, so a callback may also subscribe or send
                // without blocking on it.
                matching = _subscriptions.Where(s => s.Channel.Equals(channel) && s.SenderType == senderType && s.ArgsType == argsType).ToArray();
            }
            foreach (var subscription in matching)
            {
                // The cast holds because an entry with a null ArgsType was stored from an Action
                // of TSender, and one with TArgs from an Action of TSender and TArgs.
                invoke((TCallback)(object)subscription.Callback);
            }
        }

        private sealed class Subscription
        {
            public Subscription(object subscriber, Enum channel, Type senderType, Type argsType, Delegate callback)
            {
                Subscriber = subscriber;
                Channel = channel;
                SenderType = senderType;
                ArgsType = argsType;
                Callback = callback;
            }

            public object Subscriber { get; }
            public Enum Channel { get; }
            public Type SenderType { get; }
            public Type ArgsType { get; }
            public Delegate Callback { get; }

            /// <summary>
            /// The subscriber is compared by reference, so two equal but distinct objects count as
            /// separate subscribers. The channel is compared with Equals, so the same enum value
            /// matches.
            /// </summary>
            public bool SameKey(Subscription other) =>
                ReferenceEquals(Subscriber, other.Subscriber) && Channel.Equals(other.Channel) && SenderType == other.SenderType && ArgsType == other.ArgsType;
        }
    }
}
