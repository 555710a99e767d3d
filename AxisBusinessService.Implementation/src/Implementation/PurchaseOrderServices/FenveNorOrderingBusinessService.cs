/*
 * Ties the service to one store's FenveNor vendor and loads, or creates, that vendor's WCF
 * electronic ordering method when an instance is built. Both constructors assign _vendor before
 * calling GetFenveNorOrderingElectronicMethod, which reads _vendor and fills _electronicMethod.
 */
using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Implementation.Translators;
using AxisBusinessService.Model.Common;
using AxisConstantLibrary;
using AxisDataService.Interfaces.VendorServices;
using TALLARIO.DataLayer;
using AldaRio.Implementation;
using AldaRio.Interfaces;
using AxisBusinessService.Implementation.VendorServices;
using AxisBusinessService.Interfaces.Common;
using AxisBusinessService.Model.DataModels;
using AxisBaseBusinessService.Implementation;
using System.Runtime.CompilerServices;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.ProductServices;
using Microsoft.Practices.ServiceLocation;


namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
	[Export(typeof(IFenveNorOrderingBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class FenveNorOrderingBusinessService : BusinessServiceBase, IFenveNorOrderingBusinessService
    {
        /// <summary>
        /// Stays null when no matching vendor exists, and then no electronic method is looked up or
        /// created.
        /// </summary>
        private TALLARIO.DataLayer.Vendor _vendor;
        private ElectronicMethodModel _electronicMethod;

        /// <summary>
        /// The constructor MEF uses: the service works for the store's FenveNor vendor, the active
        /// vendor whose name starts with "fenvenor" (as the submit and ASN steps recognise it).
        /// </summary>
        public FenveNorOrderingBusinessService()
        {
            // Takes the first active vendor of this store and company whose lowercased name starts
            // with FENVENOR_COMPARE_NAME; if several match, the query order decides.
            var vendor = DataServiceUnitOfWork.DataAccessService.All<TALLARIO.DataLayer.Vendor>()
                .FirstOrDefault(v => v.Active && v.StoreID == StoreId && v.CompanyID == CompanyId && v.VendorName.ToLower().StartsWith(VendorName.FENVENOR_COMPARE_NAME));
            if (vendor != null)
            {
                _vendor = vendor;
                // Must follow the _vendor assignment, since the lookup and any record creation
                // read _vendor.
                _electronicMethod = GetFenveNorOrderingElectronicMethod();
            }
        }

        /// <summary>
        /// Creates a new instance of FenveNorOrderingBusinessService
        /// </summary>
        /// <param name="vendor"></param>
        private FenveNorOrderingBusinessService(TALLARIO.DataLayer.Vendor vendor)
        {
            // Same order rule, for callers that already hold the vendor row.
            _vendor = vendor;
            _electronicMethod = GetFenveNorOrderingElectronicMethod();
        }
    }
}
