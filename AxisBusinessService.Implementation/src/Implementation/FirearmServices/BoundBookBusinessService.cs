/*
 * Answers whether the current company and store holds an active firearm inventory row with the
 * given UPC and a nonzero bound book number.
 */
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisDataService.Interfaces.FirearmServices;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Implementation.FirearmServices
{
    [Export(typeof(IBoundBookBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class BoundBookBusinessService : BusinessServiceBase, IBoundBookBusinessService
    {
        public bool IsProductInBoundBook(string upc)
        {
            int companyID = ApplicationSettingsHelper.GetCompanyId();
            int storeID = ApplicationSettingsHelper.GetStoreId();

            // NoTracking reads without change tracking, and a BoundBookNumber of 0 means the row
            // does not count as entered in the bound book.
            return DataServiceUnitOfWork.DataAccessService.NoTracking<FirearmInventory>().Any(fi => fi.UPC == upc && fi.BoundBookNumber != 0 && fi.CompanyID == companyID && fi.StoreID == storeID && fi.Active);
        }
    }
}
