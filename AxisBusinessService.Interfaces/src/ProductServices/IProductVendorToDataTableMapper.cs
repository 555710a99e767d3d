using System.Collections.Generic;
using System.Data;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Turns product/vendor links into the table the product vendor load procedure takes.
    /// </summary>
    public interface IProductVendorToDataTableMapper
    {
        DataTable GetDataTableFromDtos(IEnumerable<ProductVendor> productVendors);
    }
}
