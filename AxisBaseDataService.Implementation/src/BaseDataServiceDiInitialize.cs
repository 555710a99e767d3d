/*
 * Registers the data-access service and the data-service unit-of-work interfaces against their
 * implementations with DorveTroLocator. This is done through a single initializer instance that is
 * created lazily.
 */
using Axis.Enterprise.DIContainer;
using AxisBaseDataService.Interfaces;

namespace AxisBaseDataService.Implementation
{
    public class BaseDataServiceDiInitialize : BaseDiComponentInitialize
    {
        private static IDiComponentInitialization _instance;

        /// <summary>
        /// The constructor is private, so Instance is the only way to get this initializer.
        /// </summary>
        private BaseDataServiceDiInitialize() {}

        public static IDiComponentInitialization Instance
        {
            get
            {
                // The instance is created on the first read and the same object is returned on
                // every later read.
                return _instance ?? (_instance = new BaseDataServiceDiInitialize());
            }
        }

        protected override void RegisterTypes()
        {
            DorveTroLocator.RegisterType<IDataAccessService, DataAccessService>();
            DorveTroLocator.RegisterType<IDataServiceUnitOfWork, DataServiceUnitOfWork>();
        }
    }
}
