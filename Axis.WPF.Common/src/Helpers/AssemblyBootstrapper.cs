/*
 * Sets up a Prism MEF bootstrapper that builds its composition catalog by loading module libraries
 * from disk one file at a time. Each Register method names one or more assembly files.
 * AddAssemblyFromCurrentDirectory resolves them against BaseDirectory, GetAssembly loads them with
 * Assembly.LoadFrom, and AddAssemblyIntoCatalog wraps each in an AssemblyCatalog added to the
 * bootstrapper's AggregateCatalog, so their exported parts can be composed. A derived bootstrapper
 * chooses which Register methods to call. CreateContainer also exports a Unity container into the
 * MEF container.
 */
using Microsoft.Practices.Unity;
using Prism.Logging;
using Prism.Mef;
using Prism.Regions;
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.IO;
using System.Reflection;
using System.Windows;

namespace Axis.WPF.Common.Helpers
{
    /// <summary>
    /// Class handles the bootstrapper initialization of the host window and assemblies for the Axis Application.
    /// </summary>
    public class AssemblyBootstrapper : MefBootstrapper
    {
        /// <summary>
        /// Get the base directory to load the assemblies from
        /// </summary>
        public virtual string BaseDirectory
        {
            // The application's own folder, whatever the process working directory; override this
            // property to load from elsewhere.
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        #region Protected

        /// <summary>
        /// Create the default shell. Return null to use XAML markup dictated by the 
        /// RegionExtensions.RegisterDefaultRegionAdapterMappings method
        /// </summary>
        protected override DependencyObject CreateShell()
        {
            // With a null shell, the Prism run sequence skips attaching the region manager to a
            // shell and skips InitializeShell.
            return null;
        }

        /// <summary>
        /// Register every assembly that we need for FTP.
        /// </summary>
        protected void RegisterFTPService()
        {
            // Like every Register method, this throws from Assembly.LoadFrom if the named file is
            // not in BaseDirectory, so call only those whose files are deployed with the host.
            AddAssemblyFromCurrentDirectory("AxisFTPService.Implementation.dll");
        }

        /// <summary>
        /// Register every assembly that we need for BaseDataService
        /// </summary>
        protected void RegisterBaseDataService()
        {
            AddAssemblyFromCurrentDirectory("AxisBaseDataService.Implementation.dll");
        }

        /// <summary>
        /// Register every assembly that we need for DataService
        /// </summary>
        protected void RegisterDataService()
        {
            AddAssemblyFromCurrentDirectory("AxisDataService.Implementation.dll");
        }

        /// <summary>
        /// Register every assembly that we need for DataConversion
        /// </summary>
        protected void RegisterDataConversion()
        {
            AddAssemblyFromCurrentDirectory("AxisDataConversion.Implementation.dll");
        }

        /// <summary>
        /// Register every assembly that we need for DataLayer
        /// </summary>
        protected void RegisterDataLayer()
        {
            AddAssemblyFromCurrentDirectory("TALLARIO.DataLayer.dll");
        }

        /// <summary>
        /// Register every assembly that we need for Update Library
        /// </summary>
        protected void RegisterUpdateLibrary()
        {
            AddAssemblyFromCurrentDirectory("AxisUpdaterLibrary.dll");
        }

        /// <summary>
        /// Register every assembly that we need for Shared Common
        /// </summary>
        protected void RegisterSharedCommon()
        {
            AddAssemblyFromCurrentDirectory("Axis.Shared.Common.dll");
        }

        /// <summary>
        /// Register every assembly that we need for SignalR Client
        /// </summary>
        protected void RegisterSignalRLibrary()
        {
            AddAssemblyFromCurrentDirectory("Axis.SignalR.Client.Implementation.dll");
        }

        /// <summary>
        /// Register every assembly that we need for BusinessService
        /// </summary>
        protected void RegisterBusinessService()
        {
            AddAssemblyFromCurrentDirectory("AxisBaseBusinessService.Implementation.dll");
            AddAssemblyFromCurrentDirectory("AxisBusinessService.Implementation.dll"); 
        }

        /// <summary>
        /// Register every assembly that we need for IMS.NET modules
        /// </summary>
        protected void RegisterVALSAVEXModules()
        {
            // Scans BaseDirectory, so overriding BaseDirectory also moves this scan.
            var dirInfo = new DirectoryInfo(BaseDirectory);
            // The wildcard picks up every matching module library without code changes, including
            // VALSAVEX.Modules.Login.dll, the same file RegisterLoginModule adds.
            var files = dirInfo.GetFileSystemInfos("VALSAVEX.Modules*.dll");
            foreach (var item in files)
            {
                // FullName is absolute, and Path.Combine returns an absolute second argument
                // unchanged, so the path passes through AddAssemblyFromCurrentDirectory intact.
                AddAssemblyFromCurrentDirectory(item.FullName);
            }
        }

        /// <summary>
        /// Register every assembly that we need for Login Modules
        /// </summary>
        protected void RegisterLoginModule()
        {
            AddAssemblyFromCurrentDirectory("VALSAVEX.Modules.Login.dll");
        }

        protected void RegisterBatchSettingHelper()
        {
            AddAssemblyFromCurrentDirectory("BatchProcessApplicationSettings.dll");
        }

        protected void RegisterCommonInfrasturcture()
        {
            AddAssemblyFromCurrentDirectory("VALSAVEX.Common.Infrastructure.dll");
        }

        protected void RegisterCommonUIControls()
        {
            AddAssemblyFromCurrentDirectory("Norrador.Wpf.UI.dll");
        }

        protected void RegisterPrismMefExtensions()
        {
            AddAssemblyFromCurrentDirectory("Prism.dll");
        }

        protected void RegisterPrismWpf()
        {
            AddAssemblyFromCurrentDirectory("Prism.Wpf.dll");
        }

        protected void RegisterQuickBooks()
        {
            AddAssemblyFromCurrentDirectory("Norrador.Axis.Accounting.QuickBooks.dll");
        }

        protected void RegisterExcelBusinessService()
        {
            AddAssemblyFromCurrentDirectory("AxisBusinessService.Excel.Implementation.dll");
            AddAssemblyFromCurrentDirectory("AxisBusinessService.Excel.Exporter.dll");
        }

        protected void RegisterUIModels()
        {
            AddAssemblyFromCurrentDirectory("UIModels.dll");
        }

        protected void RegisterWPFCommon()
        {
            AddAssemblyFromCurrentDirectory("Axis.WPF.Common.dll");
        }

        /// <summary>
        /// Register every assembly that we need for UIServices
        /// </summary>
        protected void RegisterUIServices()
        {
         
            AddAssemblyFromCurrentDirectory("UIRequestProcessorService.Implementation.dll");
        }

        protected void RegisterReportLibrary()
        {
            AddAssemblyFromCurrentDirectory("AxisReportLibrary.dll");
        }
        /// <summary>
        /// Register every assembly that we need for Payware
        /// </summary>
        protected void RegisterPayware()
        {
            AddAssemblyFromCurrentDirectory("VALSAVEX.Common.Payware.dll");
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Given the fileName of the assembly, add the assembly into the catalog.
        /// </summary>
        /// <param name="assemblyName">FileName of the assembly.</param>
        protected void AddAssemblyFromCurrentDirectory(string assemblyName)
        {
            // A bare file name is joined to BaseDirectory; an absolute path is kept as is.
            string assemblyFileNamePath = Path.Combine(BaseDirectory, assemblyName);
            AddAssemblyIntoCatalog(assemblyFileNamePath);
        }

        /// <summary>
        /// Given the full path of the assembly, load the assembly and register it in the catalog.
        /// </summary>
        /// <param name="assemblyFileNamePath">Full path of assembly</param>
        protected void AddAssemblyIntoCatalog(string assemblyFileNamePath)
        {
            Assembly assembly = GetAssembly(assemblyFileNamePath);
            AddAssemblyIntoCatalog(assembly);
        }

        /// <summary>
        /// Given the Assembly, add to the Catalog to know the composition of the library.
        /// </summary>
        /// <param name="assembly">Assembly</param>
        protected void AddAssemblyIntoCatalog(Assembly assembly)
        {
            // Each call adds a new AssemblyCatalog, so registering the same file twice lists its
            // parts twice and duplicates their exports in AggregateCatalog.
            AssemblyCatalog assemblyCatalog = new AssemblyCatalog(assembly);
            AggregateCatalog.Catalogs.Add(assemblyCatalog);
        }

        /// <summary>
        /// Given the full path of the file, load the assembly.
        /// </summary>
        /// <param name="assemblyFileNamePath"></param>
        /// <returns></returns>
        protected Assembly GetAssembly(string assemblyFileNamePath)
        {
            // LoadFrom loads into the load-from context and looks for the file's own dependencies
            // in its folder; a missing or invalid file throws.
            return Assembly.LoadFrom(assemblyFileNamePath);
        }

        /// <summary>
        /// Register RegisterZenlaNexService.
        /// </summary>
        protected void RegisterZenlaNexService()
        {
            AddAssemblyFromCurrentDirectory("AldaRio.Implementation.dll");
        }

        /// <summary>
        /// Register RegisterNicsECheckService.
        /// </summary>
        protected void RegisterNicsECheckService()
        {
            AddAssemblyFromCurrentDirectory("NicsECheck.Implementation.dll");
        }

        #endregion

        protected override CompositionContainer CreateContainer()

        {

            // The base builds the CompositionContainer over AggregateCatalog.
            var container = base.CreateContainer();

            // A new, empty Unity container is exported as the single IUnityContainer value, so
            // every MEF part importing IUnityContainer receives this same instance; MEF does not
            // fill it with registrations.
            var unityContainer = new UnityContainer();

            container.ComposeExportedValue<IUnityContainer>(unityContainer);

            return container;

        }


    }
}
