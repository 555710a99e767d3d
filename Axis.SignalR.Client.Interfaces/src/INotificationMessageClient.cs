using System;
using Axis.SignalR.Messages;

namespace Axis.SignalR.Client.Interfaces
{
    /// <summary>
    /// Sends messages to the notification hub and subscribes handlers to the messages it pushes.
    /// </summary>
    public interface INotificationMessageClient
    {
        void SendMessage(IMessage message);

        /// <summary>
        /// Sends like SendMessage, but logs a failure instead of throwing it.
        /// </summary>
        void TrySendMessage(IMessage message);

        void SubscribeToMessage<T>(Action<IMessage> handler) where T : IMessage;

        void UnSubscribeToMessage<T>() where T : IMessage;

        void OnActiveSubscriberCountReceived(Action<int> callbackAction);

        void RequestActiveSubscriberCount(Type groupName);

        bool IsProxyCreated { get; }
    }
}
