namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Removes an attribute value from a product.
    /// </summary>
    public interface IRemoveProductAttributeService
    {
    }
}
