namespace AxisBusinessService.Model.InventoryManagement
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using AxisCommonModel.Attributes;

    /// <summary>
    /// Product Stock Adjustment Report Model
    /// </summary>
    public class ProductStockAdjustmentReportModel
    {
        /// <summary>
        /// Owner StoreID
        /// </summary>
        [Display(Name = "Store ID", AutoGenerateField = false)]
        public int StoreID { get; set; }

        /// <summary>
        /// ProductStockAdjustmentId
        /// </summary>
        [Display(Name = "Customer ID", AutoGenerateField = false)]
        public long ProductStockAdjustmentId { get; set; }

        /// <summary>
        /// DateStockTaken
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime DateStockTaken { get; set; }

        /// <summary>
        /// DateCounted
        /// </summary>
        [Display(Name = "Date Counted", Description = "Date of Product Stock Adjustment")]
        [ColumnGeneration(AggregateType = "Count")]
        public string DateCounted
        {
            // Formats DateStockTaken with the current culture's short date pattern, so the text
            // differs between cultures. A never-set DateStockTaken yields the date of
            // DateTime.MinValue, such as "1/1/0001" under en-US.
            get
            {
                return this.DateStockTaken.ToShortDateString();
            }
        }

        /// <summary>
        /// TimeCounted
        /// </summary>
        [Display(Name = "Time Counted", Description = "Time of Product Stock Adjustment")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public string TimeCounted
        {
            get
            {
                // Reads the same DateStockTaken as DateCounted, so the two columns always describe
                // one moment. It uses the current culture's short time pattern; for example, a
                // taking time of 14:30 shows as "2:30 PM" under en-US.
                return this.DateStockTaken.ToShortTimeString();
            }
        }

        /// <summary>
        /// GroupName
        /// </summary>
        [Display(Name = "Group Name", Description = "Inventory Group Name")]
        public string GroupName { get; set; }

        /// <summary>
        /// ProductDescription
        /// </summary>
        [Display(Name = "Item Description", Description = "Item Description", AutoGenerateField = true)]
        [ColumnGeneration(FooterText = "Totals")]
        public string ProductDescription { get; set; }

        /// <summary>
        /// Department
        /// </summary>
        [Display(Name = "Department", Description = "Department Attribute Descriptor")]
        public string Department { get; set; }

        /// <summary>
        /// Manufacturer
        /// </summary>
        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string Manufacturer { get; set; }

        /// <summary>
        /// ManufacturerReference
        /// </summary>
        [Display(Name = "MFG #", Description = "Manufacturer Reference Number")]
        public string ManufacturerReference { get; set; }

        /// <summary>
        /// Item
        /// </summary>
        [Display(Name = "Item", Description = "Item Attribute Descriptor")]
        public string Item { get; set; }

        /// <summary>
        /// ProductUPC
        /// </summary>
        [Display(Name = "UPC", Description = "Product UPC")]
        public string ProductUPC { get; set; }

        /// <summary>
        /// QoHOnBooks
        /// </summary>
        [Display(Name = "QoH", Description = "Quantity on Hand as of Date Counted")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QoHOnBooks { get; set; }

        /// <summary>
        /// QoHActual
        /// </summary>
        [Display(Name = "Count", Description = "Count Quantity")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QoHActual { get; set; }

        /// <summary>
        /// QtyVariance
        /// </summary>
        [Display(Name = "Qty Variance", Description = "Variance between QoH and Count")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QtyVariance
        {
            // Counted minus on-book quantity: a positive result means more stock was counted than
            // booked, and a negative one means a shortfall. For example, QoHOnBooks 10 and
            // QoHActual 7 give -3. The Sum aggregate then nets gains against losses across all
            // rows.
            get
            { return this.QoHActual - this.QoHOnBooks; }
        }

        /// <summary>
        /// AverageCost
        /// </summary>
        [Display(Name = "Avg Cost", Description = "Current Average Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal AverageCost { get; set; }

        /// <summary>
        /// CostVariance
        /// </summary>
        [Display(Name = "Cost Variance", Description = "Cost Variance")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? CostVariance { get; set; }

        /// <summary>
        /// StockDiscrepancyReason
        /// </summary>
        [Display(Name = "Loss/Gain Reason", Description = "Reason Count and QoH Differ")]
        public string StockDiscrepancyReason { get; set; }

        /// <summary>
        /// EmployeeName
        /// </summary>
        [Display(Name = "Employee", Description = "Employee Who Completed the Stock Adjustment")]
        public string EmployeeName { get; set; }

        /// <summary>
        /// LastInventoryTakenBy
        /// </summary>
        [Display(Name = "Submitted By", Description = "Employee Who Submitted the Inventory Stocktaking")]
        public string LastInventoryTakenBy { get; set; }
    }
}
