namespace AxisDataService.Interfaces.TaxServices
{
    /// <summary>
    /// Data service contract of TaxTypeDataService: rounding method of a rate.
    /// </summary>
    public interface ITaxTypeDataService
    {
        /// <summary>
        /// Gets the tax type rounding method.
        /// </summary>
        /// <param name="taxRateID">tax rate ID</param>
        /// <returns>rounding method enumeration</returns>
        int GetRoundingMethodByTaxRateID(int taxRateID);
    }
}
