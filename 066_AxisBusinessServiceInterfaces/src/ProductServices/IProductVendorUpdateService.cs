namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Links a vendor's catalog to the products by UPC.
    /// </summary>
    public interface IProductVendorUpdateService
    {
    }
}
