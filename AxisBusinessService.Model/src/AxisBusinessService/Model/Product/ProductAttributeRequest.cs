/*
 * Asks for one attribute name and value to be set on a single product. IsBulkOperation starts as
 * false.
 */
namespace AxisBusinessService.Model.Product
{
    public class ProductAttributeRequest
    {
        public ProductAttributeRequest()
        {
            IsBulkOperation = false;
        }

        public string AttributeName { get; set; }

        public string AttributeValue { get; set; }

        public long ProductId { get; set; }

        public bool IsBulkOperation { get; set; }
    }
}
