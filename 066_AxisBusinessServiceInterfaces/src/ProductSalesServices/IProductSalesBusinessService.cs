namespace AxisBusinessService.Interfaces.ProductSalesServices
{
    /// <summary>
    /// Weekly product sales metrics.
    /// </summary>
    public interface IProductSalesBusinessService
    {
    }
}
