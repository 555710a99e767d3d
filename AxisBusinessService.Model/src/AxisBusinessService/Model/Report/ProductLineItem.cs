/*
 * Holds one product's identifying text, price, average cost and on-order count. It also holds six
 * CalendarData series covering quantities, costs, markdowns and sales.
 */
namespace AxisBusinessService.Model.Report
{
    public class ProductLineItem
    {
        /// <summary>
        /// Creates every series up front, so none is null on a new item. The two nullable-int
        /// series can hold gaps, which the plain int quantities cannot.
        /// </summary>
        public ProductLineItem()
        {
            Quantities = new CalendarData<int>();
            EoMQuantities = new CalendarData<int?>();
            PYQuantities = new CalendarData<int?>();
            Costs = new CalendarData<decimal>();
            Markdowns = new CalendarData<decimal>();
            Sales = new CalendarData<decimal>();
        }

        public string UPC { get; set; }
        public string ManufacturerNumber { get; set; }
        public string ProductDescription { get; set; }
        public decimal? Price { get; set; }
        public string DescriptorMfg { get; set; }
        public string DescriptorDept { get; set; }
        public string DescriptorItem { get; set; }
        public decimal? AverageCost { get; set; }
        public int? OnOrder { get; set; }

        public CalendarData<int> Quantities { get; set; }
        public CalendarData<int?> EoMQuantities { get; set; }
        public CalendarData<int?> PYQuantities { get; set; }
        public CalendarData<decimal> Costs { get; set; }
        public CalendarData<decimal> Markdowns { get; set; }
        public CalendarData<decimal> Sales { get; set; }
    }
}
