/*
 * Exposes tax-rate lookups as a MEF export, with a fresh instance for each import. Each method
 * opens the base class's data-access handle in a using block, resolves the tax rate data service
 * inside it, and returns that service's result.
 */
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.TaxServices;
using AxisBusinessService.Model.Pricing;
using AxisDataService.Interfaces.TaxServices;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace AxisBusinessService.Implementation.TaxServices
{
    [Export(typeof(ITaxRateBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TaxRateBusinessService : BusinessServiceBase, ITaxRateBusinessService
    {
        public TaxRate GetWebTaxRate()
        {
            // The handle is disposed when the block exits, so the data service must be resolved
            // and called inside it, not kept for later calls.
            using (ServiceDataAccessHandle)
            {
                var taxRateDataService = ResolveDataService<ITaxRateDataService>();
                return taxRateDataService.GetTaxRateByType(Axis.Shared.Common.Constants.TaxRateType.WebTaxType);
            }
        }

        public IList<TaxRateModel> GetTaxRatesByTaxType(int taxTypeId)
        {
            using (ServiceDataAccessHandle)
            {
                var taxRateDataService = ResolveDataService<ITaxRateDataService>();
                return taxRateDataService.GetTaxRatesByTaxType(taxTypeId);
            }
        }
    }
}
