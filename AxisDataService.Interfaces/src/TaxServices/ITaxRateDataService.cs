using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Pricing;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.TaxServices
{
    /// <summary>
    /// Data service contract of TaxRateDataService: rates by tax type.
    /// </summary>
    public interface ITaxRateDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Find the tax rate by the type
        /// </summary>
        /// <param name="taxType">Type of the tax</param>
        /// <returns>Tax rate</returns>
        TaxRate GetTaxRateByType(string taxType);

        /// <summary>
        /// Gets the tax rate value by tax type.
        /// </summary>
        /// <param name="taxTypeId">The tax type identifier.</param>
        /// <returns>tax rate</returns>
        IList<TaxRateModel> GetTaxRatesByTaxType(int taxTypeId);
    }
}
