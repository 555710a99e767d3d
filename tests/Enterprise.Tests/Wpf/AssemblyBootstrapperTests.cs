/*
 * Checks that the WPF bootstrapper registers Axis.Shared.Common from the program's folder even
 * when the working directory is elsewhere. A subclass reaches the protected registration step
 * without running the start-up. The test moves the current directory to an empty temp folder for
 * the call, then restores it and deletes the folder.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using Axis.WPF.Common.Helpers;
using Xunit;

namespace Enterprise.Tests.Wpf
{
    public class AssemblyBootstrapperTests
    {
        /// <summary>Registers Axis.Shared.Common as a host's bootstrapper does, without running the start-up.</summary>
        private class SharedCommonBootstrapper : AssemblyBootstrapper
        {
            public AggregateCatalog Register()
            {
                // A fresh catalog, so the one returned holds only what RegisterSharedCommon added;
                // the Single below relies on that.
                AggregateCatalog = new AggregateCatalog();
                RegisterSharedCommon();
                return AggregateCatalog;
            }
        }

        [Fact]
        public void RegistersModulesFromTheProgramFolderWhateverTheWorkingDirectory()
        {
            var workingDirectory = Environment.CurrentDirectory;
            var elsewhere = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            AggregateCatalog catalog;
            try
            {
                Environment.CurrentDirectory = elsewhere;
                catalog = new SharedCommonBootstrapper().Register();
            }
            finally
            {
                Environment.CurrentDirectory = workingDirectory;
                Directory.Delete(elsewhere);
            }

            // Single requires exactly one assembly catalog, so the call registered nothing else as
            // an assembly.
            var assembly = catalog.Catalogs.OfType<AssemblyCatalog>().Single().Assembly;
            Assert.Equal("Axis.Shared.Common", assembly.GetName().Name);
        }
    }
}
