using AxisBusinessService.Model.Product;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Imports products from a product file.
    /// </summary>
    public interface IProductImportService
    {
        void ImportProducts(ProductImportRequest request);
    }
}
