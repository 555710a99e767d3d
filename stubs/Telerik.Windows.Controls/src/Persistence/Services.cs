// Stand-in for Telerik UI for WPF's persistence services (Telerik.Windows.Persistence.Services;
// the library is not served here): a custom property provider saves and restores extra values of
// a control type, and ServiceProvider keeps the provider registered for each type.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Persistence.Services
{
    /// <summary>A named value a custom property provider saves.</summary>
    public class CustomPropertyInfo
    {
        public CustomPropertyInfo(string name, Type propertyType)
        {
            Name = name;
            PropertyType = propertyType;
        }

        public string Name { get; }

        public Type PropertyType { get; }
    }

    /// <summary>
    /// Saves and restores values of a control that the persistence manager does not know itself.
    /// ProvideValue is asked for each property when saving; RestoreValue gets the value back when
    /// loading. A value is saved as text: through its type converter, or as XML.
    /// </summary>
    public interface ICustomPropertyProvider
    {
        CustomPropertyInfo[] GetCustomProperties();

        object ProvideValue(CustomPropertyInfo customPropertyInfo, object context);

        void RestoreValue(CustomPropertyInfo customPropertyInfo, object context, object value);
    }

    /// <summary>
    /// The persistence providers registered for each control type.
    /// </summary>
    public static class ServiceProvider
    {
        private static readonly Dictionary<Tuple<Type, Type>, object> Providers = new Dictionary<Tuple<Type, Type>, object>();

        public static void RegisterPersistenceProvider<T>(Type ownerType, T provider)
        {
            lock (Providers)
            {
                Providers[Tuple.Create(typeof(T), ownerType)] = provider;
            }
        }

        /// <summary>The provider registered for the type or its nearest base type, or null.</summary>
        internal static T GetProvider<T>(Type ownerType) where T : class
        {
            lock (Providers)
            {
                for (var type = ownerType; type != null; type = type.BaseType)
                {
                    object provider;
                    if (Providers.TryGetValue(Tuple.Create(typeof(T), type), out provider)) return (T)provider;
                }

                return null;
            }
        }
    }
}
