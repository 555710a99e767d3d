/*
 * Keeps a process-wide map from message type to its handlers. Subscribe appends a handler, and
 * Unsubscribe forgets the type. ExecuteOnReceived turns an incoming envelope's body into that type
 * and calls every handler for it. Envelopes for types with no entry are dropped without being
 * deserialized.
 */
using System;
using System.Collections.Generic;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Logging;
using Axis.SignalR.Messages;

namespace Axis.SignalR.Client.Implementation
{
    public static class SubscriptionTracking
    {
        static SubscriptionTracking()
        {
            _handlersByMessageType=new Dictionary<Type, List<Action<IMessage>>>();
        }
        
        private static Dictionary<Type, List<Action<IMessage>>> _handlersByMessageType;
        public static void Subscribe<T>(Action<IMessage> action)
        {
            LogManager.WriteLog(LogSeverityEnum.Debug, $"Subscribe Request {action} subscribed: ");
            var messageType = typeof(T);
            // The list is created on the first subscription. Subscribing the same action twice
            // adds it twice, so it runs twice per message.
            if(!_handlersByMessageType.ContainsKey(messageType))
                _handlersByMessageType.Add(messageType,new List<Action<IMessage>>());
            _handlersByMessageType[messageType].Add(action);
        }

        public static void ExecuteOnReceived(AxisMessageContainer messageEnvelope)
        {
            LogManager.WriteLog(LogSeverityEnum.Debug, $"Message {messageEnvelope.Body} Received: ");
            if (_handlersByMessageType.ContainsKey(messageEnvelope.MessageType))
            {
                // Deserialized once, and the same instance is passed to each handler in
                // subscription order.
                var message = JsonSerializer.Deserialize<IMessage>(messageEnvelope.Body, messageEnvelope.MessageType);
                _handlersByMessageType[messageEnvelope.MessageType].ForEach(action => action.Invoke(message));
            }
        }

        public static void Unsubscribe<T>()
        {
            LogManager.WriteLog(LogSeverityEnum.Debug, $"Unsubscribe Request test unsubscribe Received: ");
            // Removes every handler for T at once; a type that was never subscribed is ignored.
            _handlersByMessageType.Remove(typeof(T));
        }
    }
}
