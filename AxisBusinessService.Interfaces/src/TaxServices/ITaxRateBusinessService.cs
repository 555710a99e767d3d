using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.Pricing;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.TaxServices
{
    /// <summary>
    /// Business service over tax rates.
    /// </summary>
    public interface ITaxRateBusinessService : IBusinessService
    {
        /// <summary>
        /// The tax rate applied to web sales.
        /// </summary>
        TaxRate GetWebTaxRate();

        IList<TaxRateModel> GetTaxRatesByTaxType(int taxTypeId);
    }
}
