/*
 * Builds the dependency registrations for the business-service layer. RegisterTypes maps each
 * business interface to its implementation in DorveTroLocator, adds one keyed access-token
 * registration, and then asks the inventory-management and data-service initializers to run their
 * own setup. One shared initializer is exposed through Instance, and setup runs by calling
 * InitializeComponent on it, as the last two steps do for the dependent layers.
 */
using Axis.Enterprise.DIContainer;
namespace AxisBusinessService.Implementation
{
    /// <summary>
    /// Registers this assembly's business services with DorveTroLocator and then chains into the
    /// data-service initializer so dependent layers are set up in one call.
    /// </summary>
    public class AxisBusinessServiceDiInitialize : BaseDiComponentInitialize
    {
        /// <summary>
        /// Backing field for the lazily created shared initializer; it stays null until Instance is
        /// first read.
        /// </summary>
        private static IDiComponentInitialization _instance;

        /// <summary>
        /// Private, so the only way to obtain the initializer is through Instance.
        /// </summary>
        private AxisBusinessServiceDiInitialize()
        {
        }

        /// <summary>
        /// Creates the initializer on the first read and returns that same object on every later
        /// read, so repeated setup calls go through one instance.
        /// </summary>
        public static IDiComponentInitialization Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AxisBusinessServiceDiInitialize();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Override of the base-class registration hook. Each RegisterType call pairs an interface
        /// with the concrete class the locator should supply for it; only the access-token entry
        /// uses RegisterSingletonType.
        /// </summary>
        protected override void RegisterTypes()
        {
            DorveTroLocator.RegisterType<
                Interfaces.ProductServices.IRemoveProductAttributeService,
                ProductServices.RemoveProductAttributeService>();
            DorveTroLocator.RegisterType<
                Interfaces.ProductServices.IAddUpdateProductAttributeService,
                ProductServices.AddUpdateProductAttributeService>();
            DorveTroLocator.RegisterType<
                Interfaces.CompanyStoreServices.ICompanyStoreBusinessService,
                CompanyStoreServices.CompanyStoreBusinessService>();
            DorveTroLocator.RegisterType<
                Interfaces.CustomerAdminServices.ICustomerRetrievalService,
                CustomerAdminServices.CustomerRetrievalService>();
            DorveTroLocator.RegisterType<
                Interfaces.CustomerAdminServices.ICustomerCreationService,
                CustomerAdminServices.CustomersCreationService>();

            DorveTroLocator.RegisterType<
                Interfaces.CustomerAdminServices.ICustomerAdminService,
                CustomerAdminServices.CustomerAdminService>();
            // The logging contract and its implementation come from the FenveNor logging
            // namespaces rather than from this assembly.
            DorveTroLocator.RegisterType<FenveNor.Services.Core.Logging.ILoggingService,
                FenveNor.Services.Logging.LoggingService>();
            DorveTroLocator.RegisterType<
                Interfaces.ProductServices.IProductBusinessService,
                ProductServices.ProductBusinessService>();
            DorveTroLocator.RegisterType<
                Interfaces.SalesOrderService.ISalesOrderBusinessService,
                SalesOrderServices.SalesOrderBusinessService>();
            DorveTroLocator.RegisterType<
                Interfaces.TransactionServices.ITransactionBusinessService,
                TransactionServices.TransactionBusinessService>();
            DorveTroLocator.RegisterType<
                Interfaces.TaxServices.ITaxRateBusinessService,
                TaxServices.TaxRateBusinessService>();
            DorveTroLocator.RegisterType<
                Interfaces.PurchaseOrderServices.IPurchaseOrderBusinessService,
                PurchaseOrderServices.PurchaseOrderBusinessService>();
            DorveTroLocator.RegisterType<
                Interfaces.PurchaseOrderServices.IPurchaseOrderAddItemsBusinessService,
                PurchaseOrderServices.PurchaseOrderAddItemsBusinessService>();
            DorveTroLocator.RegisterType<
                Axis.Shared.Common.Logging.ILogSettingsBusinessService,
                SetupServices.LogSettingsBusinessService>();
            DorveTroLocator.RegisterType<
                Interfaces.PurchaseOrderServices.Submit.IAutoOrderVendorBusinessService,
                PurchaseOrderServices.AutoOrderVendorBusinessService>();

            DorveTroLocator.RegisterType<
                Interfaces.CentralizeData.ICentralizeDataBusinessService,
                CentralizeData.CentralizeDataBusinessService>();
			DorveTroLocator.RegisterType<
				Interfaces.CaseQuantityServices.ICaseQuantityBusinessService,
				CaseQuantityServices.CaseQuantityBusinessService>();

            // Registered under the MULTISTORE_WEBAPI key, so a request for IAccessToken with that
            // key yields MultistoreWebapiAuthentication, and other keys can map IAccessToken to
            // other implementations.
            DorveTroLocator.RegisterSingletonType<
                AxisBaseBusinessService.Interfaces.IAccessToken,
                Multistore.MultistoreWebapiAuthentication>(AxisConstantLibrary.AccessTokenDependencyKey.MULTISTORE_WEBAPI);

            // Dependent layers are initialized only after this assembly's own registrations are in
            // place: inventory management first, then the data-service layer.
            AxisBusinessService.InventoryManagement.Implementation.InventoryManagementBusinessServiceDiInitialize.Instance.InitializeComponent();

            AxisDataService.Implementation.AxisDataServiceDiInitialize.Instance.InitializeComponent();
        }
    }
}
