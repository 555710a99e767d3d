namespace AxisDataService.Implementation.TaxServices
{
    using System.ComponentModel.Composition;
    using System.Linq;

    using AxisBaseDataService.Implementation;

    using AxisBusinessService.Model.Pricing;

    using AxisDataService.Interfaces.TaxServices;

    using TALLARIO.DataLayer;

    /// <summary>
    /// Checks to see if this is a Firearmtax tax
    /// </summary>
    [Export(typeof(IProductTaxDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductTaxDataService : DataServiceBase, IProductTaxDataService
    {
        /// <summary>
        /// Determines whether [is firearm tax] [the specified tax rate value].
        /// </summary>
        /// <param name="taxRateId">The tax rate id value.</param>
        /// <returns>
        /// Containment
        /// </returns>
        public bool IsFirearmTax(int taxRateId)
        {
            // GetById is expected to return the rate; a missing id would make the next line fail
            // on a null rate.
            var taxRate = this.DataAccessService.GetById<TaxRate>(taxRateId);

            // A rate counts as firearm tax when its tax type has at least one firearm-tax row
            // linked.
            return taxRate.TaxType.FirearmTaxes.Any();
        }
    }
}
