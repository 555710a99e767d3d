/*
 * Passes tax-rate rounding-method lookups through to the injected tax type data service, which MEF
 * supplies through the importing constructor with a new instance for each import.
 */
using AxisBusinessService.Interfaces.TaxServices;
using System.ComponentModel.Composition;
using AxisDataService.Interfaces.TaxServices;

namespace AxisBusinessService.Implementation.TaxServices
{

    [Export(typeof(ITaxTypeBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TaxTypeBusinessService : ITaxTypeBusinessService
    {
        private readonly ITaxTypeDataService _taxTypeDataService;

        /// <summary>
        /// ProductTaxBusinessService.RoundTaxAmount rounds away from zero to the cent when this
        /// returns 0, and uses Math.Round otherwise.
        /// </summary>
        public int GetRoundingMethodByTaxRateID(int taxRateID)
        {
            return _taxTypeDataService.GetRoundingMethodByTaxRateID(taxRateID);
        }

        [ImportingConstructor]
        public TaxTypeBusinessService(ITaxTypeDataService taxTypeDataService)
        {
            _taxTypeDataService = taxTypeDataService;
        }
    }
}
