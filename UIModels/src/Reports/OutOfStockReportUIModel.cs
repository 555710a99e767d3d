using System;

namespace UIModels.Reports
{
    /// <summary>
    /// One product that was out of stock in the report's date range: the product, when it ran out
    /// and was restocked, and the sales it lost meanwhile, as the out-of-stock range query returns
    /// them.
    /// </summary>
    public class OutOfStockReportUIModel
    {
        public int StoreID { get; set; }

        public long ProductID { get; set; }

        public string ProductDescription { get; set; }

        public string ProductUPC { get; set; }

        public string ManufacturerReference { get; set; }

        public string Manufacturer { get; set; }

        public string Department { get; set; }

        public string Class { get; set; }

        public DateTime OutOfStockDate { get; set; }

        public DateTime? RestockDate { get; set; }

        public int? DaysOutOfStock { get; set; }

        public decimal? Avg8WeeksSaleUnits { get; set; }

        public decimal AverageCost { get; set; }

        public decimal RetailPrice { get; set; }

        public decimal? CalcDailySaleUnits { get; set; }

        public decimal? CalcLostSalesUnits { get; set; }

        public decimal? CalcDailyLostSalesDollar { get; set; }

        public decimal? CalcDailyLostProfitDollar { get; set; }

        public int QtyOnOrder { get; set; }

        public int PhysicalQoH { get; set; }
    }
}
