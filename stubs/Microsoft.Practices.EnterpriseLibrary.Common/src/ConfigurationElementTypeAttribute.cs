// Stand-in for Enterprise Library's ConfigurationElementTypeAttribute (the library is not served
// here): names the configuration data type that describes a custom provider.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    /// <summary>
    /// Marks a custom provider with the configuration element type that configures it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ConfigurationElementTypeAttribute : Attribute
    {
        public ConfigurationElementTypeAttribute(Type configurationType)
        {
            ConfigurationType = configurationType;
        }

        /// <summary>The configuration data type.</summary>
        public Type ConfigurationType { get; }
    }
}
