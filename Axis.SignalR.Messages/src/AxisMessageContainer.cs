/*
 * Wraps any IMessage as its concrete runtime type plus a serialized Body, so one container shape
 * can carry every message kind.
 */
using System;
using Axis.Shared.Common.Helpers;

namespace Axis.SignalR.Messages
{
    public class AxisMessageContainer
    {
        public AxisMessageContainer()
        {
        }

        public AxisMessageContainer(IMessage message)
        {
            // GetType records the concrete class, not IMessage, which is the type Body was
            // serialized from.
            MessageType = message.GetType();
            Body = JsonSerializer.Serialize(message);
        }

        public Type MessageType { get; set; }
        public string Body { get; set; }
    }
}
