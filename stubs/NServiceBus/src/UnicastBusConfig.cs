// Stands in for NServiceBus 5's NServiceBus.Config.UnicastBusConfig configuration section (NServiceBus.Core.dll):
// <UnicastBusConfig><MessageEndpointMappings><add Assembly|Type|Messages="..." [Namespace="..."] Endpoint="queue" /></MessageEndpointMappings></UnicastBusConfig>
using System;
using System.Configuration;
using System.Linq;

namespace NServiceBus.Config
{
    /// <summary>
    /// The app.config section that maps message types to the endpoint (queue) they are sent to.
    /// </summary>
    public class UnicastBusConfig : ConfigurationSection
    {
        [ConfigurationProperty("MessageEndpointMappings", IsRequired = false)]
        public MessageEndpointMappingCollection MessageEndpointMappings
        {
            get { return (MessageEndpointMappingCollection)this["MessageEndpointMappings"]; }
        }
    }

    public class MessageEndpointMappingCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new MessageEndpointMapping();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            var mapping = (MessageEndpointMapping)element;
            return mapping.Messages + "|" + mapping.AssemblyName + "|" + mapping.TypeFullName + "|" + mapping.Namespace;
        }

        /// <summary>
        /// The endpoint of the most specific mapping that covers the type (type, then namespace, then assembly), or null.
        /// </summary>
        internal string GetEndpoint(Type messageType)
        {
            return this.Cast<MessageEndpointMapping>()
                .Select(mapping => new { mapping.Endpoint, Rank = mapping.Match(messageType) })
                .Where(m => m.Rank > 0)
                .OrderByDescending(m => m.Rank)
                .Select(m => m.Endpoint)
                .FirstOrDefault();
        }
    }

    public class MessageEndpointMapping : ConfigurationElement
    {
        [ConfigurationProperty("Messages", IsRequired = false)]
        public string Messages { get { return (string)this["Messages"]; } }

        [ConfigurationProperty("Assembly", IsRequired = false)]
        public string AssemblyName { get { return (string)this["Assembly"]; } }

        [ConfigurationProperty("Type", IsRequired = false)]
        public string TypeFullName { get { return (string)this["Type"]; } }

        [ConfigurationProperty("Namespace", IsRequired = false)]
        public string Namespace { get { return (string)this["Namespace"]; } }

        [ConfigurationProperty("Endpoint", IsRequired = true)]
        public string Endpoint { get { return (string)this["Endpoint"]; } }

        /// <summary>
        /// 0 when the mapping does not cover the type; else 3 for a type match, 2 for a namespace match, 1 for an assembly match.
        /// </summary>
        internal int Match(Type messageType)
        {
            var assemblyName = messageType.Assembly.GetName().Name;

            if (!string.IsNullOrEmpty(TypeFullName))
                return TypeFullName == messageType.FullName ? 3 : 0;

            if (!string.IsNullOrEmpty(AssemblyName))
            {
                if (AssemblyName != assemblyName) return 0;
                if (string.IsNullOrEmpty(Namespace)) return 1;
                return Namespace == messageType.Namespace ? 2 : 0;
            }

            if (!string.IsNullOrEmpty(Messages))
            {
                // "Type, Assembly", a full type name, or an assembly name.
                var typeName = Messages.Split(',')[0].Trim();
                if (typeName == messageType.FullName) return 3;
                return Messages == assemblyName ? 1 : 0;
            }

            return 0;
        }
    }
}
