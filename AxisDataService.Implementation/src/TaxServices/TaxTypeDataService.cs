namespace AxisDataService.Implementation.TaxServices
{
    using System;
    using System.ComponentModel.Composition;
    using System.Linq;

    using TALLARIO.DataLayer;

    using AxisDataService.Interfaces.TaxServices;

    /// <summary>
    /// Class to handle all the Tax Type related data service operations
    /// </summary>
    [Export(typeof(ITaxTypeDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TaxTypeDataService : ITaxTypeDataService
    {
        /// <summary>
        /// Gets the tax type rounding method.
        /// </summary>
        /// <param name="taxRateID">tax rate ID</param>
        /// <returns>rounding method enumeration</returns>
        public int GetRoundingMethodByTaxRateID(int taxRateID)
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                // An unknown tax rate id gives 0, the default int, rather than an error, so 0 also
                // stands for "no rounding method found".
                return context.TaxRates.Where(x => x.TaxRateID == taxRateID).Select(tr => tr.TaxType.RoundingMethod).FirstOrDefault();
            }
        }
    }
}
