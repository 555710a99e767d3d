/*
 * Holds one tax exempt category's id, description and exempt amount.
 */
namespace AxisDataService.Interfaces.ReportServices
{
    public class TaxExemptCategoryTempVariables
    {
        public decimal Amount { get; set; }
        public int TaxCategoryID { get; set; }
        public string TaxExemptCategoryDescription { get; set; }
    }
}
