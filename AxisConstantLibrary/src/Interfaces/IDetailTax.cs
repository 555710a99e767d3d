/*
 * One tax on a detail line: the tax rate id and the amount.
 */
namespace AxisConstantLibrary.Interfaces
{
    public interface IDetailTax
    {
        int TaxRateID { get; set; }
        decimal TaxAmount { get; set; }
    }
}
