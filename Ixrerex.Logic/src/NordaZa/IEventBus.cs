/*
 * Declares a publish-subscribe contract where messages are addressed by a class-typed sender and
 * an enum channel, and may carry typed arguments.
 */
using System;

namespace NordaZa
{
    public interface IEventBus
    {
        void Send<TSender>(TSender sender, Enum channel) where TSender : class;
        void Send<TSender, TArgs>(TSender sender, Enum channel, TArgs args) where TSender : class;

        void Subscribe<TSender>(object subscriber, Enum channel, Action<TSender> callback) where TSender : class;
        void Subscribe<TSender, TArgs>(object subscriber, Enum channel, Action<TSender, TArgs> callback) where TSender : class;

        /// <summary>
        /// Unsubscribe takes the same subscriber, channel and type parameters that Subscribe was
        /// given.
        /// </summary>
        void Unsubscribe<TSender>(object subscriber, Enum channel) where TSender : class;
        void Unsubscribe<TSender, TArgs>(object subscriber, Enum channel) where TSender : class;
    }
}
