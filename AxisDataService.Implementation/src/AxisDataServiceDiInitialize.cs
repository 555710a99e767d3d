/*
 * Registers each data-service interface of this assembly against its implementation with
 * DorveTroLocator, then initializes the base data-service and data-layer components after those
 * registrations. The constructor is private, so callers reach the object only through the static
 * Instance property. The first access creates the object, and later accesses return that same
 * object from the static field. The registration work sits in the RegisterTypes override of the
 * method declared by BaseDiComponentInitialize, and nothing in this class calls it directly.
 */
using Axis.Enterprise.DIContainer;
using AxisBaseDataService.Implementation;
using TALLARIO.DataLayer;
using AxisDataService.Implementation.CustomerAdmin;
using AxisDataService.Implementation.EducationServices;
using AxisDataService.Implementation.EmployeeServices;
using AxisDataService.Implementation.FirearmServices;
using AxisDataService.Implementation.MembershipServices;
using AxisDataService.Implementation.Product;
using AxisDataService.Implementation.RangeServices;
using AxisDataService.Implementation.ReportServices;
using AxisDataService.Implementation.SerialUpcServices;
using AxisDataService.Implementation.TaxServices;
using AxisDataService.Interfaces.CustomerAdminService;
using AxisDataService.Interfaces.EducationServices;
using AxisDataService.Interfaces.EmployeeServices;
using AxisDataService.Interfaces.FirearmServices;
using AxisDataService.Interfaces.MembershipServices;
using AxisDataService.Interfaces.Product;
using AxisDataService.Interfaces.RangeServices;
using AxisDataService.Interfaces.ReportServices;
using AxisDataService.Interfaces.SerialUpcServices;
using AxisDataService.Interfaces.TaxServices;
using AxisDataService.Implementation.CompanyStore;
using AxisDataService.Interfaces.CompanyStore;
using AxisDataService.Implementation.GiftCardServices;
using AxisDataService.Interfaces.GiftCardServices;
using AxisDataService.Implementation.VendorServices;
using AxisDataService.Interfaces.VendorServices;
using AxisDataService.Interfaces.KeyValueLookup;
using AxisDataService.Implementation.KeyValueLookup;
using AxisDataService.Implementation.SalesOrderServices;
using AxisDataService.Interfaces.SalesOrderServices;
using AxisDataService.Implementation.TransactionServices;
using AxisDataService.Interfaces.TransactionDataServices;

namespace AxisDataService.Implementation
{
	/// <summary>
	/// Derives from BaseDiComponentInitialize and is exposed only as IDiComponentInitialization,
	/// the type held in _instance.
	/// </summary>
	public class AxisDataServiceDiInitialize : BaseDiComponentInitialize
	{
		/// <summary>
		/// Singleton Instance.
		/// </summary>
		private static IDiComponentInitialization _instance;

		/// <summary>
		/// Enforce singleton access to component initialize.
		/// </summary>
		private AxisDataServiceDiInitialize()
		{
 
        }

		/// <summary>
		/// Singleton Instance
		/// </summary>
		public static IDiComponentInitialization Instance
		{
			// While _instance is null, the ?? branch builds a new instance, stores it, and returns
			// the value of that assignment. Once it is set, the stored instance is returned
			// unchanged.
			get { return _instance ?? (_instance = new AxisDataServiceDiInitialize()); }
		}

		/// <summary>
		/// Register component types.
		/// </summary>
		protected override void RegisterTypes()
		{
			// Each line maps one interface to the concrete class DorveTroLocator should supply for
			// it. A new data service needs its interface and implementation namespaces imported
			// above and one more line of this form here.
			DorveTroLocator.RegisterType<IGiftCardDataService, GiftCardDataService>();
			DorveTroLocator.RegisterType<IProductAttributeDataService, ProductAttributeDataService>();
			DorveTroLocator.RegisterType<IProductDataService, ProductDataService>();
			DorveTroLocator.RegisterType<ISerialUpcDataService, SerialUpcDataService>();
			DorveTroLocator.RegisterType<ICompanyStoreDataService, CompanyStoreDataService>();
			DorveTroLocator.RegisterType<IReportDataService, ReportDataService>();
			DorveTroLocator.RegisterType<ICustomerAdminDataService, CustomerAdminDataService>();
			DorveTroLocator.RegisterType<IRangeDataService, RangeDataService>();
			DorveTroLocator.RegisterType<IRangeClassDataService, RangeClassDataService>();
			DorveTroLocator.RegisterType<IEmployeeDataService, EmployeeDataService>();
			DorveTroLocator.RegisterType<IMembershipDataService, MembershipDataService>();
			DorveTroLocator.RegisterType<ITaxRateDataService, TaxRateDataService>();
			DorveTroLocator.RegisterType<IFirearmInventoryDataService, FirearmInventoryDataService>();
            DorveTroLocator.RegisterType<IVendorDataService, VendorDataService>();
            DorveTroLocator.RegisterType<IKeyValueLookupDataService, KeyValueLookupDataService>();
            DorveTroLocator.RegisterType<ISalesOrderDataService, SalesOrderDataService>();
            DorveTroLocator.RegisterType<ITransactionDataService, TransactionDataService>();
            // The dependent components are initialized through their own Instance properties, and
            // only after this assembly's seventeen registrations have run.
            BaseDataServiceDiInitialize.Instance.InitializeComponent();
            AxisDataLayerDiInitialize.Instance.InitializeComponent();
        }
	}
}
