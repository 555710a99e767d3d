/*
 * Groups the products to import with a list of int tax type ids.
 */
using System.Collections.Generic;

namespace AxisBusinessService.Model.Product
{
    public class ProductImportRequest
    {
        public IList<ProductImportModel> ProductImportList { get; set; }

        public IList<int> TaxTypes { get; set; }
    }
}
