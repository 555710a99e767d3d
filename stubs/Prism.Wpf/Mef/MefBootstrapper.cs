// Stand-in for Prism's MEF bootstrapper (Prism.Mef.MefBootstrapper); Prism is not served by any
// registry. Written from its callers: Axis.WPF.Common's AssemblyBootstrapper (overrides CreateShell and
// CreateContainer, fills AggregateCatalog) and Axis.Scheduler.Core's Bootstrapper (overrides
// ConfigureAggregateCatalog, calls Run, then resolves services through ServiceLocator.Current).
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using Microsoft.Practices.ServiceLocation;
using Prism.Events;
using Prism.Logging;
using Prism.Regions;

namespace Prism.Mef
{
    /// <summary>
    /// Starts an application whose parts are composed by MEF: builds the catalog, the container and
    /// the service locator, then the shell.
    /// </summary>
    public abstract class MefBootstrapper
    {
        /// <summary>
        /// Logger of the start-up steps; also exported into the container.
        /// </summary>
        protected ILoggerFacade Logger { get; set; }

        /// <summary>
        /// The catalog the container is built from; derived classes add their assemblies in
        /// <see cref="ConfigureAggregateCatalog"/>.
        /// </summary>
        public AggregateCatalog AggregateCatalog { get; protected set; }

        /// <summary>
        /// The container built by <see cref="CreateContainer"/>.
        /// </summary>
        public CompositionContainer Container { get; protected set; }

        /// <summary>
        /// The shell <see cref="CreateShell"/> gave, or null.
        /// </summary>
        protected DependencyObject Shell { get; set; }

        /// <summary>
        /// Runs the start-up: logger, catalog, container, default services, service locator, shell.
        /// </summary>
        public void Run()
        {
            Logger = CreateLogger();
            Logger.Log("Creating the aggregate catalog", Category.Debug, Priority.Low);
            AggregateCatalog = new AggregateCatalog();
            ConfigureAggregateCatalog();

            Logger.Log("Creating the MEF container", Category.Debug, Priority.Low);
            Container = CreateContainer();
            ConfigureContainer();

            Logger.Log("Setting the service locator", Category.Debug, Priority.Low);
            ServiceLocator.SetLocatorProvider(CreateServiceLocatorProvider(Container));

            Shell = CreateShell();
            Logger.Log("Bootstrapper sequence completed", Category.Debug, Priority.Low);
        }

        /// <summary>
        /// The logger used during start-up; writes to Trace unless overridden.
        /// </summary>
        protected virtual ILoggerFacade CreateLogger()
        {
            return new TraceLogger();
        }

        /// <summary>
        /// Adds the parts to compose to <see cref="AggregateCatalog"/>. By default the assembly of
        /// the derived bootstrapper.
        /// </summary>
        protected virtual void ConfigureAggregateCatalog()
        {
            AggregateCatalog.Catalogs.Add(new AssemblyCatalog(GetType().Assembly));
        }

        /// <summary>
        /// Builds the container over <see cref="AggregateCatalog"/>. It is thread-safe, because
        /// services are resolved from several threads (e.g. scheduled jobs).
        /// </summary>
        protected virtual CompositionContainer CreateContainer()
        {
            return new CompositionContainer(AggregateCatalog, true);
        }

        /// <summary>
        /// Exports the default services into the container: the logger, one event aggregator and
        /// one region manager.
        /// </summary>
        protected virtual void ConfigureContainer()
        {
            Container.ComposeExportedValue<ILoggerFacade>(Logger);
            Container.ComposeExportedValue<IEventAggregator>(new EventAggregator());
            Container.ComposeExportedValue<IRegionManager>(new RegionManager());
        }

        /// <summary>
        /// Creates the shell window, or returns null when the application has none.
        /// </summary>
        protected abstract DependencyObject CreateShell();

        private static ServiceLocatorProvider CreateServiceLocatorProvider(CompositionContainer container)
        {
            var locator = new MefServiceLocatorAdapter(container);
            return () => locator;
        }
    }
}
