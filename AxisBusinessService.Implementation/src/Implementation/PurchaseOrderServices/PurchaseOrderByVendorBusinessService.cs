/*
 * Lists the active product-vendor rows for the current company and store, narrowed to one vendor
 * unless showAll is set.
 */
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    [Export(typeof(IPurchaseOrderByVendorBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    class PurchaseOrderByVendorBusinessService : BusinessServiceBase, IPurchaseOrderByVendorBusinessService
    {
        public IEnumerable<ProductVendor> GetProductVendors(Vendor vendor, bool showAll)
        {
            int companyID = ApplicationSettingsHelper.GetCompanyId();
            int storeID = ApplicationSettingsHelper.GetStoreId();
            using (ServiceDataAccessHandle)
            {
                var query = DataServiceUnitOfWork.DataAccessService.All<ProductVendor>().Where(pv => pv.CompanyID.Equals(companyID) && pv.StoreID.Equals(storeID) && pv.Active);
                if (!showAll)
                {
                    // When showAll is true the vendor argument is never read, so it is only needed
                    // when showAll is false.
                    query = query.Where(pv => pv.VendorID == vendor.VendorID);
                }
                // ToList runs the query inside the using block, before the data access handle is
                // disposed.
                return query.ToList();
            }
        }
    }
}
