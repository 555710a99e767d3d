// Stand-in for Enterprise Library's EnterpriseLibraryContainer (the library is not served here).
// Current is a service locator that hands out one instance of each concrete type asked for; the
// blocks' managers (such as the cryptography manager) are plain classes built by their default
// constructor, since no configuration file names their providers.
using System;
using System.Collections.Generic;
using Microsoft.Practices.ServiceLocation;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    /// <summary>
    /// The container that resolves the library's managers.
    /// </summary>
    public static class EnterpriseLibraryContainer
    {
        private static IServiceLocator _current = new DefaultContainer();

        /// <summary>
        /// The locator the library's managers are taken from.
        /// </summary>
        public static IServiceLocator Current
        {
            get { return _current; }
            set { _current = value ?? new DefaultContainer(); }
        }

        /// <summary>
        /// Creates each concrete type once and hands out that instance for every later request.
        /// </summary>
        private sealed class DefaultContainer : ServiceLocatorImplBase
        {
            private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

            protected override object DoGetInstance(Type serviceType, string key)
            {
                if (serviceType.IsAbstract || serviceType.IsInterface)
                {
                    throw new ActivationException("No implementation is registered for " + serviceType.FullName + ".");
                }

                lock (_instances)
                {
                    object instance;
                    if (!_instances.TryGetValue(serviceType, out instance))
                    {
                        instance = Activator.CreateInstance(serviceType);
                        _instances.Add(serviceType, instance);
                    }

                    return instance;
                }
            }

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            {
                return new[] { DoGetInstance(serviceType, null) };
            }
        }
    }
}
