/*
 * Provides a base for data services that share one data-access service. Initialize stores that
 * service, and ResolveDataService fetches another data service from the current service locator
 * and hands it the same data-access service. A chain of services resolved this way therefore
 * shares one instance. The locator and the application settings helper are each looked up on first
 * use and cached. Initialize should run before resolving, since a null DataAccessService is passed
 * on as it is.
 */
using Axis.Shared.Interfaces;
using AxisBaseDataService.Interfaces;
using Microsoft.Practices.ServiceLocation;

namespace AxisBaseDataService.Implementation
{

    public abstract class DataServiceBase : IDataServiceInitialize, IDataService
    {
       
        #region Private Fields



        private IServiceLocator _serviceLocator;


        #endregion Private Fields



        #region Properties



        #region Private Properties



        private IServiceLocator ServiceLocator
        {
            get
            {
                // ServiceLocator.Current is read only on first access, so a later change of the
                // current locator is not seen.
                return _serviceLocator ?? (_serviceLocator = Microsoft.Practices.ServiceLocation.ServiceLocator.Current);
            }
        }


        #endregion Private Properties




        #region Protected Properties



        protected IDataAccessService DataAccessService { get; set; }

        private IApplicationSettingsHelper _applicationSettingsHelper;
        protected IApplicationSettingsHelper ApplicationSettingsHelper
        {
            get
            {
                return _applicationSettingsHelper ?? (_applicationSettingsHelper = ServiceLocator.GetInstance<IApplicationSettingsHelper>());
            }
        }



        #endregion Protected Properties



        #endregion Properties



        #region Public Methods

        public void Initialize(IDataAccessService dataAccessService)
        {
            DataAccessService = dataAccessService;
        }


        #endregion Public Methods



        #region Protected Methods


        protected T ResolveDataService<T>() where T:IDataServiceInitialize
        {
            var svc = ServiceLocator.GetInstance<T>();
            SetDataAccessService(svc);
            return svc;
        }


        #endregion Protected Methods



        #region Private Methods



        private void SetDataAccessService<T>(T service)
            where T : IDataServiceInitialize
        {                      
            service.Initialize(DataAccessService);
        }


        protected int CompanyId
        {
            // The settings helper is queried on every read, so this value is not cached.
            get { return ApplicationSettingsHelper.GetCompanyId(); }
        }

        protected int StoreId
        {
            get { return ApplicationSettingsHelper.GetStoreId(); }
        }

        #endregion Private Methods        
    }
}
