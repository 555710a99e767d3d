/*
 * Lists all tax types from the product data service as models that pair each TaxTypeID with its
 * description, which is exposed as TaxingAuthorityName.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.Product;
using AxisDataService.Interfaces.Product;

namespace AxisBusinessService.Implementation.ProductServices
{
    [Export(typeof(IProductTaxTypeService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductTaxTypeService : BusinessServiceBase, IProductTaxTypeService
    {
        public IList<TaxTypeModel> GetAllTaxTypes()
        {
            using (ServiceDataAccessHandle)
            {
                // ToList runs before the handle is disposed at the end of the using block, so the
                // returned list is already complete.
                List<TaxTypeModel> taxTypeList =
                    ResolveDataService<IProductDataService>().GetAllTaxTypes().Select(t => new TaxTypeModel
                    {
                        TaxingAuthorityName = t.TaxTypeDescription,
                        TaxTypeID = t.TaxTypeID
                    }).ToList();

                return taxTypeList;
            }
        }
    }
}
