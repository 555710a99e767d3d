/*
 * Holds one set of store, product, cost and quantity values behind plain get/set properties over
 * private fields. ValueOnHand and MarketValueOnHand are stored values that nothing here computes
 * from PhysicalQoH, AverageCost or Price, so they stay as assigned when those change.
 */
namespace TALLARIO.DataLayer
{
    using System;
    
    public partial class getProductValueOnHand_Result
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
        /// AverageCost, Price and LastCost are non-nullable decimals that read 0 until set, while
        /// the two on-hand values read null; mixing them in arithmetic yields a nullable result.
        /// </summary>
        private decimal _AverageCost;
        public decimal AverageCost
        {
            get => _AverageCost;
            set => _AverageCost = value;
        }

        private decimal _Price;
        public decimal Price
        {
            get => _Price;
            set => _Price = value;
        }

        /// <summary>
        /// Null when unset; a total over rows such as 12.50 + null gives null under lifted
        /// addition, so use GetValueOrDefault() when a missing value should count as zero.
        /// </summary>
        private System.Nullable<decimal> _ValueOnHand;
        public Nullable<decimal> ValueOnHand
        {
            get => _ValueOnHand;
            set => _ValueOnHand = value;
        }

        private System.Nullable<decimal> _MarketValueOnHand;
        public Nullable<decimal> MarketValueOnHand
        {
            get => _MarketValueOnHand;
            set => _MarketValueOnHand = value;
        }

        private decimal _LastCost;
        public decimal LastCost
        {
            get => _LastCost;
            set => _LastCost = value;
        }

        private int _QtyOnOrder;
        public int QtyOnOrder
        {
            get => _QtyOnOrder;
            set => _QtyOnOrder = value;
        }

        /// <summary>
        /// Plain int with no range check; a negative count is stored and carries through any value
        /// a caller derives from it, for example -2 × 10.00 = -20.00.
        /// </summary>
        private int _PhysicalQoH;
        public int PhysicalQoH
        {
            get => _PhysicalQoH;
            set => _PhysicalQoH = value;
        }
    }
}
