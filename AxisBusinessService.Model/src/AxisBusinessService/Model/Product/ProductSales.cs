/*
 * A product from ProductModel together with one SaleModel of its sales data.
 */
using AxisCommonModel.Product;

namespace AxisBusinessService.Model.Product
{
    public class ProductSales : ProductModel
    {
        public SaleModel Sales { get; set; }
    }
}
