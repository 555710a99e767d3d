/*
 * Registers the inventory management business service types with the dependency container through
 * a single lazily created instance. RegisterTypes maps the multi-store inventory information
 * interface to its implementation, then initializes the web API client component it relies on.
 */
using Axis.Enterprise.DIContainer;
using Axis.WebAPIClient;

using AxisBusinessService.InventoryManagement.Interfaces;

namespace AxisBusinessService.InventoryManagement.Implementation
{
    public class InventoryManagementBusinessServiceDiInitialize : BaseDiComponentInitialize
    {
        private static IDiComponentInitialization _instance;

        private InventoryManagementBusinessServiceDiInitialize()
        {

        }

        /// <summary>
        /// The first read creates the instance and later reads return that same object; the private
        /// constructor leaves this as the only way to get one.
        /// </summary>
        public static IDiComponentInitialization Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new InventoryManagementBusinessServiceDiInitialize();
                }

                return _instance;
            }
        }

        protected override void RegisterTypes()
        {
            DorveTroLocator.RegisterType<IMultiStoreInventoryInformationService, MultiStoreInformationService>();

            WebApiClientDiInitialize.Instance.InitializeComponent();
        }
    }
}
