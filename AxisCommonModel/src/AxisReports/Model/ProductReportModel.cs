/*
 * Product columns shared by report rows: identifiers, description and costs.
 * ReceivingItemDetailReportModel and SerializedItemDetailReportModel inherit these columns.
 */
namespace AxisReports.Model
{
    public class ProductReportModel
    {
        public string UPC { get; set; }
        public string ItemNumber { get; set; }
        public string ManufacturerPartNumber { get; set; }
        public string Manufacturer { get; set; }
        public string VendorPartNumber { get; set; }
        public string Description { get; set; }
        public decimal LastCost { get; set; }
        public decimal UnitCost { get; set; }
        public decimal Price { get; set; }
    }
}
