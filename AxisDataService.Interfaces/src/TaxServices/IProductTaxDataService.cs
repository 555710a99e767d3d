using AxisBaseDataService.Interfaces;

namespace AxisDataService.Interfaces.TaxServices
{
    /// <summary>
    /// Data service contract of ProductTaxDataService: is firearm tax.
    /// </summary>
    public interface IProductTaxDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Determines whether [is firearm tax] [the specified tax rate value].
        /// </summary>
        /// <param name="taxRateId">The tax rate id value.</param>
        /// <returns>
        /// Containment
        /// </returns>
        bool IsFirearmTax(int taxRateId);
    }
}
