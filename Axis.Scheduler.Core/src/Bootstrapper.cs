/*
 * Builds the composition catalog for the scheduler process. The base-class helpers register the
 * shared assemblies first. Then this assembly and three service assemblies, each found through one
 * of its types, are added so their exports can be discovered.
 */
using Axis.WPF.Common.Helpers;

namespace Axis.Scheduler.Core
{
    public class Bootstrapper : AssemblyBootstrapper
    {
        public override string BaseDirectory => System.AppDomain.CurrentDomain.BaseDirectory;

        protected override void ConfigureAggregateCatalog()
        {
            RegisterBaseDataService();
            RegisterDataService();
            RegisterBusinessService();
            RegisterDataLayer();
            RegisterSharedCommon();
            RegisterSignalRLibrary();
            RegisterPayware();
            RegisterWPFCommon();

            AddAssemblyIntoCatalog(GetType().Assembly);
            AddAssemblyIntoCatalog(typeof(FenveNor.Services.Configuration.CompanyStoreSettings).Assembly);
            AddAssemblyIntoCatalog(typeof(FenveNor.Services.Logging.LoggingService).Assembly);
            AddAssemblyIntoCatalog(typeof(FenveNor.Services.DI.DiService).Assembly);
        }
    }
}
