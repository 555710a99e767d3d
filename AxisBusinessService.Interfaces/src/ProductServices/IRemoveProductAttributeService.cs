namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Removes an attribute value from a product.
    /// </summary>
    public interface IRemoveProductAttributeService
    {
        /// <summary>
        /// Removes product attribute data
        /// </summary>
        void RemoveProductAttribute(long productId, string attributeName);
    }
}
