namespace AxisBusinessService.Interfaces.ProductSellServices
{
    /// <summary>
    /// The products suggested along with a product.
    /// </summary>
    public interface IProductSellBusinessService
    {
    }
}
