/*
 * Exposes one read-only integer sold quantity to report code.
 */
namespace AxisCommonModel.Interfaces
{
    public interface IReportAvgItemsPerTrx
    {
        int QtySold { get; }
    }
}
