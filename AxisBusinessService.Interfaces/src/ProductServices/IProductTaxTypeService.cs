using System.Collections.Generic;
using AxisBusinessService.Model.Product;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// The tax types of products.
    /// </summary>
    public interface IProductTaxTypeService
    {
        IList<TaxTypeModel> GetAllTaxTypes();
    }
}
