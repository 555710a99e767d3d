/*
 * Exposes a settable cost of goods sold amount as a decimal.
 */
namespace TALLARIO.DataLayer.Interfaces
{
    public interface ISalesInfo
    {
        decimal CostOfGoodsSold { get; set; }
    }
}
