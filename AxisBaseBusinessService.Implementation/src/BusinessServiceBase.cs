/*
 * Base for business services that share one data unit of work. Collaborators are pulled lazily
 * from the current service locator. Services created through ResolveBusinessService get this
 * service's unit of work and a save flag, so nested services work in the same context. A service
 * handed a shared context marks itself as not owning it, and this ownership reaches the data
 * access handle through DisposeUnitOfWorkFlag. Reflection helpers check whether an entity matches
 * the configured store and company.
 */
using System.Reflection;
using Axis.Shared.Interfaces;
using AxisBaseBusinessService.Interfaces;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using Microsoft.Practices.ServiceLocation;

namespace AxisBaseBusinessService.Implementation
{
    public abstract class BusinessServiceBase : IBusinessService
    {
        private IServiceLocator _serviceLocator;
        private IDataServiceUnitOfWork _dataServiceUnitOfWork;
        private IApplicationSettingsHelper _applicationSettingsHelper;

        /// <summary>
        /// By default a service owns its unit of work and may save it.
        /// </summary>
        protected BusinessServiceBase()
        {
            DisposeUnitOfWorkFlag = true;
            CanSaveChangesFlag = true;
        }

        public bool CanSaveChangesFlag { get; private set; }

        public bool DisposeUnitOfWorkFlag { get; private set; }

        protected IServiceLocator ServiceLocator
        {
            // Resolved on first use and then cached, so ServiceLocator.Current must be set before
            // the first access.
            get { return _serviceLocator ?? (_serviceLocator = Microsoft.Practices.ServiceLocation.ServiceLocator.Current); }
        }

        protected IDataServiceUnitOfWork DataServiceUnitOfWork
        {
            get
            {
                // Resolved from the locator only if SetSharedDataContext has not already supplied
                // one.
                return _dataServiceUnitOfWork ??
                       (_dataServiceUnitOfWork = ServiceLocator.GetInstance<IDataServiceUnitOfWork>());
            }
        }

        protected IApplicationSettingsHelper ApplicationSettingsHelper
        {
            get
            {
                return _applicationSettingsHelper ??
                       (_applicationSettingsHelper = ServiceLocator.GetInstance<IApplicationSettingsHelper>());
            }
        }

        protected T ResolveBusinessService<T>(bool canSaveChanges = true) where T : IBusinessService
        {
            var businessService = ServiceLocator.GetInstance<T>();
            // The child shares this unit of work, which is resolved here if it does not exist yet.
            // Passing canSaveChanges as false turns the child's SaveChanges calls into no-ops,
            // leaving the parent to decide when Save runs.
            businessService.SetSharedDataContext(DataServiceUnitOfWork);
            businessService.SetSaveChangeFlag(canSaveChanges);
            return businessService;
        }

        protected T ResolveBusinessService<T>(string name, bool canSaveChanges = true) where T : IBusinessService
        {
            var businessService = ServiceLocator.GetInstance<T>(name);
            businessService.SetSharedDataContext(DataServiceUnitOfWork);
            businessService.SetSaveChangeFlag(canSaveChanges);
            return businessService;
        }

        public void SetSharedDataContext(IDataServiceUnitOfWork dataServiceUnitOfWork)
        {
            _dataServiceUnitOfWork = dataServiceUnitOfWork;
            // The shared context belongs to the caller, so this service must not dispose it.
            DisposeUnitOfWorkFlag = false;
        }

        protected void SaveChanges()
        {
            // When saving is off, changes stay pending in the shared unit of work until a service
            // that may save calls Save.
            if (CanSaveChangesFlag)
                DataServiceUnitOfWork.Save();
        }

        protected T ResolveDataService<T>() where T : IDataServiceInitialize
        {
            return DataServiceUnitOfWork.ResolveDataService<T>();
        }

        protected ServiceDataAccessHandle ServiceDataAccessHandle
        {
            // A new handle is built on every access and captures the ownership flag as it is at
            // that moment.
            get { return new ServiceDataAccessHandle(DisposeUnitOfWorkFlag, DataServiceUnitOfWork); }
        }

        public void SetSaveChangeFlag(bool flag)
        {
            CanSaveChangesFlag = flag;
        }

        protected bool BelongsToStore<T>(T arg) where T : class
        {
            var argType = arg.GetType();
            var storeIdProp = argType.GetProperty("StoreID");
            var companyIdProp = argType.GetProperty("CompanyID");
            var storeId = StoreId;
            var companyId = CompanyId;
            // An object whose type lacks StoreID or CompanyID counts as belonging. Otherwise both
            // values must equal the settings. The casts require int values, so a null or
            // differently typed value throws.
            return (storeIdProp == null || companyIdProp == null) || 
                   (storeId == (int) storeIdProp.GetValue(arg) && companyId == (int) companyIdProp.GetValue(arg));
        }

        protected bool ActiveAndBelongsToStore<T>(T arg) where T : class
        {
            // An object with an Active property must be active and also belong to the store. Any
            // other object only needs to belong. Active must hold a bool for the cast to succeed.
            var propertyInfo = arg.GetType().GetProperty("Active");
            if (propertyInfo != null)
                return (bool) propertyInfo.GetValue(arg) && BelongsToStore(arg);
            return BelongsToStore(arg);
        }

        protected int CompanyId
        {
            get { return ApplicationSettingsHelper.GetCompanyId(); }
        }
        
        protected int StoreId
        {
            get { return ApplicationSettingsHelper.GetStoreId(); }
        }
    }
}
