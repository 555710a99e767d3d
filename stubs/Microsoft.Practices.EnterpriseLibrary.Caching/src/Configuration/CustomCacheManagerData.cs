// Stand-in for Enterprise Library's CustomCacheManagerData (the library is not served here): the
// configuration data type named by a custom cache manager's ConfigurationElementType attribute.
using System;
using System.Collections.Specialized;

namespace Microsoft.Practices.EnterpriseLibrary.Caching.Configuration
{
    /// <summary>
    /// Describes a custom cache manager: its name, type and settings.
    /// </summary>
    public class CustomCacheManagerData
    {
        public string Name { get; set; }

        public Type Type { get; set; }

        public NameValueCollection Attributes { get; } = new NameValueCollection();
    }
}
