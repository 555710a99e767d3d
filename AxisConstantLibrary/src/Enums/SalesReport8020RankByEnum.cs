/*
 * Measure by which the 80/20 sales report ranks: sales, profit, or quantity sold.
 */
namespace AxisConstantLibrary.Enums
{
    public enum SalesReport8020RankByEnum
    {
        Sales,
        Profit,
        QtySold
    }  
}
