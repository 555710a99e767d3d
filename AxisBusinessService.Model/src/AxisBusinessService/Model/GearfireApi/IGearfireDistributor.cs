namespace AxisBusinessService.Model.GearfireApi
{
    /// <summary>
    /// Lower-case member names are kept as they stand; dealer cost is held as a string, not a
    /// number.
    /// </summary>
    public interface IGearfireDistributor
    {
        /// <summary>
        /// Dealer Cost for SKU
        /// </summary>
        string dealer_cost { get; set; }

        /// <summary>
        /// Product SKU or Vendor Item Code
        /// </summary>
        string product_code { get; set; }
    }
}
