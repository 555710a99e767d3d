namespace AxisBusinessService.Interfaces.ProductSalesServices
{
    /// <summary>
    /// Rebuilds the daily and weekly product sales tables.
    /// </summary>
    public interface ICreateProductSalesBusinessService
    {
    }
}
