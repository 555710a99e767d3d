// Stands in for NServiceBus 5's NServiceBus.BusConfiguration (NServiceBus.Core.dll): the settings a bus is created from.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace NServiceBus
{
    /// <summary>
    /// Collects the persistence, the transport and the assemblies to scan before Bus.CreateSendOnly builds the bus.
    /// </summary>
    public class BusConfiguration
    {
        internal Type Persistence { get; private set; }

        internal TransportDefinition Transport { get; private set; }

        internal IDictionary<string, object> TransportSettings { get; } = new Dictionary<string, object>();

        internal IList<Assembly> ScannedAssemblies { get; private set; }

        /// <summary>
        /// Picks the storage of the bus's own state; a send-only bus keeps none, so only the choice is recorded.
        /// </summary>
        public void UsePersistence<T>() where T : PersistenceDefinition
        {
            Persistence = typeof(T);
        }

        /// <summary>
        /// Picks the transport that carries the messages; the returned object takes its settings.
        /// </summary>
        public TransportExtensions<T> UseTransport<T>() where T : TransportDefinition, new()
        {
            Transport = new T();
            return new TransportExtensions<T>(TransportSettings);
        }

        /// <summary>
        /// Limits the message types the bus knows to the types of these assemblies.
        /// </summary>
        public void AssembliesToScan(IEnumerable<Assembly> assemblies)
        {
            ScannedAssemblies = assemblies.ToList();
        }
    }
}
