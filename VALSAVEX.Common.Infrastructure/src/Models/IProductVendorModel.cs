namespace VALSAVEX.Common.Infrastructure.Models
{
    /// <summary>
    /// The product-vendor record the add-product-detail dialog hands back.
    /// </summary>
    public interface IProductVendorModel
    {
    }
}
