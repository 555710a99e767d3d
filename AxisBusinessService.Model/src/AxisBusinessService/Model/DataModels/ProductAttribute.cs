namespace AxisBusinessService.Model.DataModels
{
    /// <summary>
    /// One attribute value of a product, e.g. ProductId 5, AttributeName "CALIBER", AttributeValue "9MM".
    /// </summary>
    public class ProductAttribute
    {
        public long ProductId { get; set; }
        public string AttributeName { get; set; }
        public string AttributeValue { get; set; }
    }
}
