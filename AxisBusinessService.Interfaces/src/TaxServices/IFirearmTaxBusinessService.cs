using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.Firearms;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.TaxServices
{
    /// <summary>
    /// The tax rates that apply to firearms.
    /// </summary>
    public interface IFirearmTaxBusinessService : IBusinessService
    {
        /// <summary>
        /// The active firearm tax rates in effect.
        /// </summary>
        IList<TaxRate> GetFirearmTaxRates();

        IList<FirearmTaxModel> GetFirearmTaxes();
    }
}
