// Stands in for NServiceBus 5's NServiceBus.Bus, ISendOnlyBus and the send part of its unicast bus (NServiceBus.Core.dll):
// Send serializes the message, finds its destination in the UnicastBusConfig message endpoint mappings and hands it to the transport.
using System;
using System.Collections.Generic;
using System.Configuration;
using NServiceBus.Config;
using Newtonsoft.Json;

namespace NServiceBus
{
    /// <summary>
    /// A bus that only sends.
    /// </summary>
    public interface ISendOnlyBus
    {
        void Send(object message);
    }

    /// <summary>
    /// Creates buses from a BusConfiguration.
    /// </summary>
    public static class Bus
    {
        public static ISendOnlyBus CreateSendOnly(BusConfiguration configuration)
        {
            if (configuration.Transport == null)
            {
                throw new InvalidOperationException("No transport has been chosen; call UseTransport before creating the bus.");
            }

            var mappings = ConfigurationManager.GetSection("UnicastBusConfig") as UnicastBusConfig;
            return new SendOnlyBus(configuration, mappings);
        }
    }

    internal class SendOnlyBus : ISendOnlyBus
    {
        private readonly BusConfiguration _configuration;
        private readonly UnicastBusConfig _routing;

        internal SendOnlyBus(BusConfiguration configuration, UnicastBusConfig routing)
        {
            _configuration = configuration;
            _routing = routing;
        }

        public void Send(object message)
        {
            if (message == null) throw new ArgumentNullException(nameof(message));

            var messageType = message.GetType();
            // Only IMessage types pass in this stub, whereas the real bus also accepts types
            // matched by its unobtrusive message conventions.
            if (!(message is IMessage))
            {
                throw new InvalidOperationException($"{messageType.FullName} is not a message type: it does not implement NServiceBus.IMessage.");
            }

            if (_configuration.ScannedAssemblies != null && !_configuration.ScannedAssemblies.Contains(messageType.Assembly))
            {
                throw new InvalidOperationException($"{messageType.FullName} is not known to the bus: its assembly {messageType.Assembly.GetName().Name} was not scanned.");
            }

            var destination = _routing?.MessageEndpointMappings.GetEndpoint(messageType);
            if (string.IsNullOrEmpty(destination))
            {
                throw new InvalidOperationException($"No destination could be found for message type {messageType.FullName}. Check the <MessageEndpointMappings> section of the <UnicastBusConfig> configuration.");
            }

            var messageId = Guid.NewGuid().ToString();
            // The body is always JSON here, whereas NServiceBus 5 uses its XML serializer unless
            // another one is configured.
            var outgoing = new OutgoingMessage
            {
                MessageId = messageId,
                Headers = new Dictionary<string, string>
                {
                    { "NServiceBus.MessageId", messageId },
                    { "NServiceBus.EnclosedMessageTypes", messageType.AssemblyQualifiedName },
                    { "NServiceBus.ContentType", "application/json" },
                    { "NServiceBus.TimeSent", DateTime.UtcNow.ToString("o") },
                    { "NServiceBus.MessageIntent", "Send" }
                },
                Body = JsonConvert.SerializeObject(message)
            };

            _configuration.Transport.Send(outgoing, destination, _configuration.TransportSettings);
        }
    }
}
