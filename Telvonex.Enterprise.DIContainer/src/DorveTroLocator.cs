/*
 * A static front over one Unity container for the whole process. Callers register type mappings,
 * singleton mappings or ready-made instances, with or without a string name. They then resolve one
 * implementation, or all of them, for a service type. InitializeServiceLocator exposes this same
 * container through ServiceLocator.
 */
using System.Collections.Generic;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;

namespace Axis.Enterprise.DIContainer
{
    public static class DorveTroLocator
    {
        /// <summary>
        /// Created when the class is first used and shared by every caller; nothing in the class
        /// replaces it.
        /// </summary>
        private static IUnityContainer _container = new UnityContainer();

        private static IUnityContainer CurrentContainer
        {
            get { return _container; }
        }
        /// <summary>
        /// The key selects the registration made under that same name by RegisterType,
        /// RegisterSingletonType or RegisterInstance.
        /// </summary>
        public static TService GetInstance<TService>(string key)
        {
            return CurrentContainer.Resolve<TService>(key);
        }
        public static TService GetInstance<TService>()
        {
            return CurrentContainer.Resolve<TService>();
        }
        public static IEnumerable<TService> GetInstancesOfAll<TService>()
        {
            return CurrentContainer.ResolveAll<TService>();
        }
        public static void RegisterType<TFrom, TTo>(string name) where TTo : TFrom
        {
            CurrentContainer.RegisterType<TFrom, TTo>(name);
        }
        public static void RegisterType<TFrom, TTo>() where TTo : TFrom
        {
            CurrentContainer.RegisterType<TFrom, TTo>();
        }
        /// <summary>
        /// ContainerControlledLifetimeManager makes the container build TTo once and return that
        /// same object on each later resolve.
        /// </summary>
        public static void RegisterSingletonType<TFrom, TTo>(string name) where TTo : TFrom
        {
            CurrentContainer.RegisterType<TFrom, TTo>(name, new ContainerControlledLifetimeManager());
        }
        public static void RegisterSingletonType<TFrom, TTo>() where TTo : TFrom
        {
            CurrentContainer.RegisterType<TFrom, TTo>(new ContainerControlledLifetimeManager());
        }
        public static void RegisterInstance(System.Type type, string name, object instance)
        {
            CurrentContainer.RegisterInstance(type, name, instance);
        }

        public static void RegisterInstance<TType>(TType instance)
        {
            CurrentContainer.RegisterInstance(instance);
        }

        public static void RegisterSingletonInstance(System.Type type, string name, object instance)
        {
            CurrentContainer.RegisterInstance(type, name, instance, new ContainerControlledLifetimeManager());
        }
        public static void InitializeServiceLocator()
        {
            var locator = new UnityServiceLocator(CurrentContainer);
            // The lambda always returns the one locator built above, so each provider lookup
            // reaches this container.
            ServiceLocator.SetLocatorProvider(() => locator);
        }
    }
}
