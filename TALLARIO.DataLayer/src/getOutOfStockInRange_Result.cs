/*
 * Holds one set of store, product and stock values, each behind a property that reads and writes
 * its own private field with no logic. The Calc-prefixed fields, DaysOutOfStock and
 * Avg8WeeksSaleUnits are plain stored values: nothing here derives them from the dates, costs or
 * prices, so changing one leaves the others as they were.
 */
namespace TALLARIO.DataLayer
{
    using System;
    
    public partial class getOutOfStockInRange_Result
    {
        private int _StoreID;
        public int StoreID
        {
            get => _StoreID;
            set => _StoreID = value;
        }

        private long _ProductID;
        public long ProductID
        {
            get => _ProductID;
            set => _ProductID = value;
        }

        private string _ProductDescription = string.Empty;
        public string ProductDescription
        {
            get => _ProductDescription;
            set => _ProductDescription = value;
        }

        private string _ProductUPC = string.Empty;
        public string ProductUPC
        {
            get => _ProductUPC;
            set => _ProductUPC = value;
        }

        private string _ManufacturerReference = string.Empty;
        public string ManufacturerReference
        {
            get => _ManufacturerReference;
            set => _ManufacturerReference = value;
        }

        private string _Manufacturer = string.Empty;
        public string Manufacturer
        {
            get => _Manufacturer;
            set => _Manufacturer = value;
        }

        private string _Department = string.Empty;
        public string Department
        {
            get => _Department;
            set => _Department = value;
        }

        private string _Class = string.Empty;
        public string Class
        {
            get => _Class;
            set => _Class = value;
        }

        /// <summary>
        /// OutOfStockDate is non-nullable and reads DateTime.MinValue when unset, while RestockDate
        /// is nullable and reads null; RestockDate - OutOfStockDate gives a nullable TimeSpan that
        /// is null whenever RestockDate is null.
        /// </summary>
        private DateTime _OutOfStockDate;
        public DateTime OutOfStockDate
        {
            get => _OutOfStockDate;
            set => _OutOfStockDate = value;
        }

        private System.Nullable<DateTime> _RestockDate;
        public Nullable<DateTime> RestockDate
        {
            get => _RestockDate;
            set => _RestockDate = value;
        }

        private System.Nullable<decimal> _Avg8WeeksSaleUnits;
        public Nullable<decimal> Avg8WeeksSaleUnits
        {
            get => _Avg8WeeksSaleUnits;
            set => _Avg8WeeksSaleUnits = value;
        }

        /// <summary>
        /// AverageCost and RetailPrice are non-nullable decimals that read 0 when unset, so a 0
        /// cannot be told from a missing value, and any division by them must guard against zero.
        /// </summary>
        private decimal _AverageCost;
        public decimal AverageCost
        {
            get => _AverageCost;
            set => _AverageCost = value;
        }

        private decimal _RetailPrice;
        public decimal RetailPrice
        {
            get => _RetailPrice;
            set => _RetailPrice = value;
        }

        /// <summary>
        /// Stored as given, not computed from OutOfStockDate and RestockDate, so it can be null
        /// even when both dates are set.
        /// </summary>
        private System.Nullable<int> _DaysOutOfStock;
        public Nullable<int> DaysOutOfStock
        {
            get => _DaysOutOfStock;
            set => _DaysOutOfStock = value;
        }

        /// <summary>
        /// The Calc values are nullable decimals; multiplying one by a null, for example a
        /// CalcDailySaleUnits of 1.5 times a null DaysOutOfStock, gives null rather than 0.
        /// </summary>
        private System.Nullable<decimal> _CalcLostSalesUnits;
        public Nullable<decimal> CalcLostSalesUnits
        {
            get => _CalcLostSalesUnits;
            set => _CalcLostSalesUnits = value;
        }

        private System.Nullable<decimal> _CalcDailySaleUnits;
        public Nullable<decimal> CalcDailySaleUnits
        {
            get => _CalcDailySaleUnits;
            set => _CalcDailySaleUnits = value;
        }

        private System.Nullable<decimal> _CalcDailyLostSalesDollar;
        public Nullable<decimal> CalcDailyLostSalesDollar
        {
            get => _CalcDailyLostSalesDollar;
            set => _CalcDailyLostSalesDollar = value;
        }

        private System.Nullable<decimal> _CalcDailyLostProfitDollar;
        public Nullable<decimal> CalcDailyLostProfitDollar
        {
            get => _CalcDailyLostProfitDollar;
            set => _CalcDailyLostProfitDollar = value;
        }

        /// <summary>
        /// QtyOnOrder and PhysicalQoH are plain ints with no range check, so negative counts are
        /// stored as given.
        /// </summary>
        private int _QtyOnOrder;
        public int QtyOnOrder
        {
            get => _QtyOnOrder;
            set => _QtyOnOrder = value;
        }

        private int _PhysicalQoH;
        public int PhysicalQoH
        {
            get => _PhysicalQoH;
            set => _PhysicalQoH = value;
        }
    }
}
