using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using Axis.Shared.Interfaces;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBaseDataLayer;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using Microsoft.Practices.ServiceLocation;
using Xunit;

namespace Enterprise.Tests.BaseServices
{
    /// <summary>
    /// How a business service hands its unit of work to the services it resolves, as every job's
    /// service does, without a database: the context is a counting double.
    /// </summary>
    public class UnitOfWorkSharingTests : IDisposable
    {
        private class CountingContext : IDbContext, IDisposable
        {
            public bool Disposed { get; private set; }
            public IList<ObjectStateEntry> GetObjectEntriesByState<T>(EntityState state) { return new List<ObjectStateEntry>(); }
            public DbContextConfiguration Configuration { get { return null; } }
            public Database Database { get { return null; } }
            public EntitySet GetEntitySet<TEntity>() where TEntity : class { return null; }
            public string GetTableName<TEntity>() where TEntity : class { return "[dbo].[" + typeof(TEntity).Name + "]"; }
            public void Dispose() { Disposed = true; }
        }

        private class CountingContextProvider : IDbContextProvider
        {
            public readonly List<CountingContext> Contexts = new List<CountingContext>();

            public IDbContext ResolveDBContext()
            {
                var context = new CountingContext();
                Contexts.Add(context);
                return context;
            }
        }

        private class Settings : IApplicationSettingsHelper
        {
            public int GetEmployeeId() { return 7; }
            public int GetCompanyId() { return 1; }
            public int GetStoreId() { return 2; }
            public bool GetMultiStore() { return false; }
            public void SetSharedPath(string value) { }
            public void SetMultiStore(bool value) { }
            public void SetPremiumCustomer(bool value) { }
            public void SetIsApiEnabled(bool value) { }
            public void SetAutoOrderStatus(int value) { }
            public bool ExecutePreSaveOperations { get; set; }
            public int BatchSize { get; set; }
            public bool SendSyncMessages { get { return false; } }
            public bool SendApiSyncMessages { get { return false; } }
        }

        public interface IChildDataService : IDataServiceInitialize { }

        private class ChildDataService : DataServiceBase, IChildDataService
        {
            public IDataAccessService Access { get { return DataAccessService; } }
        }

        public interface IChildBusinessService : IBusinessService { }

        private class ChildBusinessService : BusinessServiceBase, IChildBusinessService
        {
            public IDataServiceUnitOfWork UnitOfWork { get { return DataServiceUnitOfWork; } }

            public IDataAccessService DataServiceAccess()
            {
                using (ServiceDataAccessHandle)
                {
                    return ((ChildDataService)ResolveDataService<IChildDataService>()).Access;
                }
            }
        }

        private class ParentBusinessService : BusinessServiceBase
        {
            public IDataServiceUnitOfWork UnitOfWork { get { return DataServiceUnitOfWork; } }
            public ServiceDataAccessHandle Handle { get { return ServiceDataAccessHandle; } }
            public ChildBusinessService Child() { return (ChildBusinessService)ResolveBusinessService<IChildBusinessService>(false); }
            public bool Keeps(object row) { return ActiveAndBelongsToStore(row); }
        }

        private class Row
        {
            public int CompanyID { get; set; }
            public int StoreID { get; set; }
            public bool Active { get; set; }
        }

        /// <summary>
        /// Builds the parts the way the MEF/Unity registrations of 024 do.
        /// </summary>
        private class Locator : ServiceLocatorImplBase
        {
            public readonly CountingContextProvider Provider = new CountingContextProvider();

            protected override object DoGetInstance(Type serviceType, string key)
            {
                if (serviceType == typeof(IDataServiceUnitOfWork))
                    return new DataServiceUnitOfWork(new DataAccessService(Provider));
                if (serviceType == typeof(IApplicationSettingsHelper))
                    return new Settings();
                if (serviceType == typeof(IChildDataService))
                    return new ChildDataService();
                if (serviceType == typeof(IChildBusinessService))
                    return new ChildBusinessService();
                throw new ActivationException(serviceType.Name);
            }

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            {
                yield return DoGetInstance(serviceType, null);
            }
        }

        private readonly IServiceLocator _previous;
        private readonly Locator _locator = new Locator();

        public UnitOfWorkSharingTests()
        {
            try { _previous = ServiceLocator.Current; } catch (Exception) { _previous = null; }
            ServiceLocator.SetLocatorProvider(() => _locator);
        }

        public void Dispose()
        {
            var previous = _previous;
            ServiceLocator.SetLocatorProvider(() => previous);
        }

        [Fact]
        public void NestedServicesShareTheCallersContextAndOnlyTheCallerDisposesIt()
        {
            var parent = new ParentBusinessService();
            var child = parent.Child();

            Assert.Same(parent.UnitOfWork, child.UnitOfWork);
            Assert.Same(parent.UnitOfWork.DataAccessService, child.DataServiceAccess());
            Assert.Same(parent.UnitOfWork.DataAccessService.DbContext, _locator.Provider.Contexts[0]);
            Assert.False(_locator.Provider.Contexts[0].Disposed);

            parent.Handle.Dispose();

            Assert.True(_locator.Provider.Contexts[0].Disposed);
            Assert.Single(_locator.Provider.Contexts);
            // The next call of the same service works on a fresh context.
            Assert.NotSame(_locator.Provider.Contexts[0], parent.UnitOfWork.DataAccessService.DbContext);
        }

        [Fact]
        public void OnlyActiveRowsOfTheCurrentCompanyAndStoreAreKept()
        {
            var service = new ParentBusinessService();

            Assert.True(service.Keeps(new Row { CompanyID = 1, StoreID = 2, Active = true }));
            Assert.False(service.Keeps(new Row { CompanyID = 1, StoreID = 2, Active = false }));
            Assert.False(service.Keeps(new Row { CompanyID = 1, StoreID = 3, Active = true }));
        }
    }
}
