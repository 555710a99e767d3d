/*
 * A per-product, per-store row for a value-on-hand report, with price, average and last cost,
 * quantities and descriptors. ValueOnHand and MarketValueOnHand are plain stored values; nothing
 * in this class derives them from quantity and cost.
 */
namespace AxisBusinessService.Model.Report
{
    public class ValueOnHandReportModel
    {
        public long ProductID { get; set; }
        public string ProductDescription { get; set; }
        public string ManufacturerReference { get; set; }
        public decimal Price { get; set; }
        public decimal AverageCost { get; set; }
        public decimal LastCost { get; set; }
        public int QtyOnOrder { get; set; }
        public int PhysicalQoH { get; set; }
        public string ProductUPC { get; set; }
        public string Class { get; set; }
        public string Department { get; set; }
        public string Manufacturer { get; set; }
        public int StoreID { get; set; }
        public decimal ValueOnHand { get; set; }
        public decimal MarketValueOnHand { get; set; }
    }
}
