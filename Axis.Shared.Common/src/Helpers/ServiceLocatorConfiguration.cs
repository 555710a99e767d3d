/*
 * Fills a MEF AggregateCatalog with assemblies found in the application's own folder.
 * LoadAssemblies(catalog) stores the catalog and treats each entry of _assemblyNames as a file
 * search pattern. Every match is loaded with Assembly.LoadFrom and added as an AssemblyCatalog.
 * LoadedAssemblies records what was added, so overlapping patterns add each assembly once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Axis.Shared.Common.Helpers
{
    public class ServiceLocatorConfiguration
    {
        private readonly List<string> _assemblySearchPatterns = new List<string>
        {
            "TALLARIO*.dll", "Axis*.dll", "VALSAVEX*.dll", "UIRequest*.dll", "Norrador*.dll",
            "BatchProcessApplicationSettings.dll", "Microsoft.Practices.*.dll"
        };

        /// <summary>
        /// Entries are search patterns, not only names. "Prism.*.dll" can match many files, and a
        /// name with no match adds nothing without error.
        /// </summary>
        private readonly List<string> _assemblyNames = new List<string>
        {
            "TALLARIO.exe",
            "TALLARIO.DataLayer.dll",
			"AxisHelperLibrary.dll",
			"AxisBaseBusinessService.Implementation.dll",
			"AxisBusinessService.Implementation.dll",
			"AxisBaseBusinessService.Interfaces.dll",
			"AxisBusinessService.Interfaces.dll",
			"AxisBusinessService.Model.dll",
            "AxisBaseDataService.Implementation.dll",
			"AxisDataService.Implementation.dll",
            "AxisDataService.Interfaces.dll",
			"VALSAVEX.Modules*.dll",
			"VALSAVEX.Common.Infrastructure.dll",
			"AxisDataConversion.Implementation.dll",
			"AxisDataConversion.Interfaces.dll",
			"Microsoft.Practices.Prism.MefExtensions.dll",
            "Norrador.Axis.Accounting.QuickBooks.dll",
			"AxisConstantLibrary.dll",
	        "AxisExceptionTypes.dll",
			"AxisFTPService.Implementation.dll",
			"Norrador.Wpf.UI.dll",
			"AxisBusinessService.Excel.Exporter.dll",
			"UIRequestProcessorService.Implementation.dll",
	        "UIRequestProcessorService.Interfaces.dll",
	        "AxisReportLibrary.dll",
			"Axis.SignalR.Client.Implementation.dll",
			"Prism.*.dll",
			"FenveNor.Services.*.dll",
            "AxisUpdaterLibrary.dll",
            "UIModels.dll",
            "Axis.WPF.Common.dll"
        };

        /// <summary>
        /// Lives as long as the instance, so a second LoadAssemblies call with another catalog
        /// skips assemblies already added to the first.
        /// </summary>
        private IList<Assembly> LoadedAssemblies { get; set; }
        private AggregateCatalog AggregateCatalog { get; set; }

        public ServiceLocatorConfiguration()
        {
            LoadedAssemblies = new List<Assembly>();
        }

        public void LoadAssemblies(AggregateCatalog catalog)
        {
            AggregateCatalog = catalog;
            LoadAll();
        }

        private void LoadAll()
        {
            foreach (var searchPattern in _assemblyNames)
                LoadAssemblies(searchPattern);
        }

        /// <summary>
        /// Needs AggregateCatalog, which stays null until the public overload sets it.
        /// </summary>
        protected void LoadAssemblies(string searchPattern)
        {
            // The application's folder, not the process working directory, decides where
            // assemblies are found.
            var di = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);

            var assemblyfiles = di.GetFileSystemInfos(searchPattern);

            foreach (var file in assemblyfiles)
                AddAssemblyFromCurrentDirectory(file.FullName);
        }

        protected void AddAssemblyFromCurrentDirectory(string assemblyName)
        {
            // file.FullName is rooted, so Path.Combine returns it unchanged. A file that isn't a
            // valid assembly throws and stops the loads that follow.
            var loadedAssembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyName));
            AddAssemblyIntoCatalog(loadedAssembly);
        }

        protected void AddAssemblyIntoCatalog(Assembly assembly)
        {
            // LoadFrom gives back the same Assembly for a path already loaded, so Contains catches
            // repeats.
            if (LoadedAssemblies.Contains(assembly))
                return;

            LoadedAssemblies.Add(assembly);

            var assemblyCatalog = new AssemblyCatalog(assembly);

            this.AggregateCatalog.Catalogs.Add(assemblyCatalog);
        }
    }
}
