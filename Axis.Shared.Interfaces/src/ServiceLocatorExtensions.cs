using Microsoft.Practices.ServiceLocation;

namespace Axis.Shared.Interfaces
{
    public static class ServiceLocatorExtensions
    {
        /// <summary>
        /// The registered instance of T, or null when the locator has none (where GetInstance
        /// throws ActivationException).
        /// </summary>
        public static T TryResolve<T>(this IServiceLocator serviceLocator) where T : class
        {
            try
            {
                return serviceLocator.GetInstance<T>();
            }
            catch (ActivationException)
            {
                return null;
            }
        }
    }
}
