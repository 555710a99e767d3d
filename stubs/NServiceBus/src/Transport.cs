// Stands in for NServiceBus 5's NServiceBus.Transports.TransportDefinition and NServiceBus.TransportExtensions<T>
// (NServiceBus.Core.dll): a transport delivers each outgoing message to its destination queue.
using System.Collections.Generic;

namespace NServiceBus
{
    /// <summary>
    /// A message ready for the wire: its id, its headers and its serialized body.
    /// </summary>
    public class OutgoingMessage
    {
        public string MessageId { get; set; }

        public IDictionary<string, string> Headers { get; set; }

        public string Body { get; set; }
    }

    /// <summary>
    /// Base of the transports; each one delivers a message to the queue named by destination.
    /// </summary>
    public abstract class TransportDefinition
    {
        public abstract void Send(OutgoingMessage message, string destination, IDictionary<string, object> settings);
    }

    /// <summary>
    /// Takes the settings of the transport chosen by BusConfiguration.UseTransport.
    /// </summary>
    public class TransportExtensions<T> where T : TransportDefinition
    {
        /// <summary>Settings key of the connection string.</summary>
        public const string ConnectionStringKey = "Transport.ConnectionString";

        internal TransportExtensions(IDictionary<string, object> settings)
        {
            Settings = settings;
        }

        /// <summary>
        /// The transport's settings; the transport's own extension methods add theirs here.
        /// </summary>
        public IDictionary<string, object> Settings { get; }

        public TransportExtensions<T> ConnectionString(string connectionString)
        {
            Settings[ConnectionStringKey] = connectionString;
            return this;
        }
    }
}
