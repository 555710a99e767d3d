namespace AxisBusinessService.Interfaces.TaxServices
{
    /// <summary>
    /// Business service over tax types.
    /// </summary>
    public interface ITaxTypeBusinessService
    {
        /// <summary>
        /// The rounding method of the tax type of the rate.
        /// </summary>
        int GetRoundingMethodByTaxRateID(int taxRateID);
    }
}
