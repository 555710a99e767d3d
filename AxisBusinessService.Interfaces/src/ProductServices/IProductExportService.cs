using System.Collections.Generic;
using AxisBusinessService.Model.Product;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Exports the products with their attributes.
    /// </summary>
    public interface IProductExportService
    {
        ICollection<ProductImportModel> GetProducts();
    }
}
