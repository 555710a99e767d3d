namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// The tax types of products.
    /// </summary>
    public interface IProductTaxTypeService
    {
    }
}
