using System;
using System.ComponentModel.Composition.Hosting;
using System.Data.Entity.Infrastructure;
using System.Reflection;
using System.Reflection.Emit;
using Axis.WPF.Common.Helpers;
using AxisBaseBusinessService.Implementation;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Implementation;
using AxisDataService.Implementation;
using FenveNor.Services.Configuration;
using FenveNor.Services.Core.Configuration;
using FenveNor.Services.Logging;
using Microsoft.Practices.ServiceLocation;
using Prism.Mef;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.DataLayer
{
    [CollectionDefinition(Name)]
    public class StoreDatabaseCollection : ICollectionFixture<StoreDatabase>
    {
        public const string Name = "Store database";
    }

    /// <summary>
    /// The store database the data jobs run on: TALLARIOEntities opened through its own constructors and App.config's
    /// metadata connection string, on Effort's in-process database built from the shipped model; the ServiceLocator
    /// over the MEF parts of FenveNor.Services.Configuration, FenveNor.Services.Logging, TALLARIO.DataLayer,
    /// AldaRio.Implementation, AxisBaseBusinessService.Implementation, AxisBaseDataService.Implementation,
    /// AxisBusinessService.Implementation, AxisDataConversion.Implementation, AxisDataService.Implementation and
    /// VALSAVEX.Common.Payware, as the program's bootstrapper composes them, and Axis.WPF.Common's settings helper and
    /// VALSAVEX.Common.Infrastructure's user context, which the POS application's bootstrapper adds for
    /// AxisDataService.Implementation's report providers (the other parts of Axis.WPF.Common and
    /// VALSAVEX.Common.Infrastructure derive from WPF types, which MEF can't scan under Mono); the rows of a company
    /// with an installed store, another store and the clerk who is signed in.
    /// </summary>
    public class StoreDatabase
    {
        public IServiceLocator Locator { get; }
        public Company Company { get; }
        public CompanyStore InstalledStore { get; }
        public CompanyStore OtherStore { get; }
        public Employee Clerk { get; }

        public StoreDatabase()
        {
            WpfTypeNames.Install();

            Locator = new MefServiceLocatorAdapter(new CompositionContainer(new AggregateCatalog(
                new AssemblyCatalog(typeof(CompanyStoreSettings).Assembly),
                new AssemblyCatalog(typeof(LoggingService).Assembly),
                new AssemblyCatalog(typeof(TALLARIOEntities).Assembly),
                new AssemblyCatalog(typeof(DataAccessService).Assembly),
                new AssemblyCatalog(typeof(AxisDataServiceDiInitialize).Assembly),
                new AssemblyCatalog(typeof(BusinessServiceBase).Assembly),
                new AssemblyCatalog(typeof(AxisBusinessServiceDiInitialize).Assembly),
                new AssemblyCatalog(typeof(VALSAVEX.Common.Payware.Terminal).Assembly),
                new AssemblyCatalog(typeof(AxisDataConversion.Implementation.Common.DataConversionBase).Assembly),
                new AssemblyCatalog(typeof(global::AldaRio.Implementation.ZenlaNexService).Assembly),
                new TypeCatalog(typeof(ApplicationSettingsHelper), typeof(VALSAVEX.Common.Infrastructure.UserContext)))));
            UseLocator();

            Company = new Company { CompanyName = "Rimfire Outfitters", Active = true };
            OtherStore = new CompanyStore { Company = Company, StoreName = "Warehouse", StoreKey = "WH", Active = true };
            InstalledStore = new CompanyStore { Company = Company, StoreName = "Main Street", StoreKey = "MS-01", DbVersion = "7.2", IsInstalledStore = true, Active = true };
            Clerk = new Employee { FirstName = "Dana", LastName = "Clerk", EmployeeNumber = "100", Active = true };
            using (var db = new TALLARIOEntities())
            {
                db.Database.CreateIfNotExists();
                db.Companies.Add(Company);
                db.CompanyStores.Add(OtherStore);
                db.CompanyStores.Add(InstalledStore);
                db.Employees.Add(Clerk);
                foreach (AxisConstantLibrary.AuditActionType action in Enum.GetValues(typeof(AxisConstantLibrary.AuditActionType)))
                    db.AuditActionType.Add(new AuditActionType { AuditActionTypeId = (int)action, ActionType = action.ToString() });
                // The store's own rows go in as a setup script would write them: no stamps, no audit.
                ((IObjectContextAdapter)db).ObjectContext.SaveChanges();
            }
            Locator.GetInstance<IEmployeeSettings>().ChangeEmployee(Clerk.EmployeeID);
        }

        /// <summary>
        /// Other tests set their own locator; each test of the collection calls this first.
        /// </summary>
        public void UseLocator()
        {
            var locator = Locator;
            ServiceLocator.SetLocatorProvider(() => locator);
        }
    }

    /// <summary>
    /// Three entity classes of TALLARIO.DataLayer have a property typed with WPF's PresentationCore, which Mono lacks
    /// (E4473 and RangeWaiver: SignatureStrokeCollection, a StrokeCollection; OutboundFirearm:
    /// TransferButtonColor, a SolidColorBrush). Entity Framework reads the type of every public property
    /// of an entity class while it matches the model's navigation properties to the class, so under
    /// Mono the load fails on those types. And every save of TALLARIOEntities asks Axis.WPF.Common's settings helper
    /// whether sync messages go out, which it reads from WPF's Application.Current (PresentationFramework).
    /// Where these assemblies do not load, this answers with assemblies that name the two types and
    /// Application, whose Current is null: a process in which no WPF application runs, so the helper
    /// answers its defaults (no multistore, no Web API). No WPF code runs, and a setting can't be set.
    /// </summary>
    internal static class WpfTypeNames
    {
        private static Assembly _names;
        private static Assembly _framework;

        public static void Install()
        {
            if (_names != null || Type.GetType("Mono.Runtime") == null)
                return;
            var assembly = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("PresentationCore"), AssemblyBuilderAccess.Run);
            var module = assembly.DefineDynamicModule("PresentationCore");
            module.DefineType("System.Windows.Ink.StrokeCollection", TypeAttributes.Public).CreateType();
            module.DefineType("System.Windows.Media.SolidColorBrush", TypeAttributes.Public).CreateType();
            _names = assembly;

            var framework = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("PresentationFramework"), AssemblyBuilderAccess.Run);
            var application = framework.DefineDynamicModule("PresentationFramework").DefineType("System.Windows.Application", TypeAttributes.Public);
            NullGetter(application, "Current", application, MethodAttributes.Static);
            NullGetter(application, "Properties", typeof(System.Collections.IDictionary), 0);
            application.CreateType();
            _framework = framework;

            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                args.Name.StartsWith("PresentationCore,", StringComparison.Ordinal) ? _names
                : args.Name.StartsWith("PresentationFramework,", StringComparison.Ordinal) ? _framework : null;
        }

        private static void NullGetter(TypeBuilder type, string name, Type propertyType, MethodAttributes kind)
        {
            var getter = type.DefineMethod("get_" + name, MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig | kind, propertyType, Type.EmptyTypes);
            var il = getter.GetILGenerator();
            il.Emit(OpCodes.Ldnull);
            il.Emit(OpCodes.Ret);
            type.DefineProperty(name, PropertyAttributes.None, propertyType, null).SetGetMethod(getter);
        }
    }
}
