/*
 * Holds one item's row in a sales ranking report: descriptive item fields first, then sales,
 * gross-profit and quantity figures that each have a share and a rank, then inventory state. The
 * shares, ranks and PercentageCategory are stored values set by whatever fills the row. Only
 * GPDollars and IsAutoReplenishment are computed here, each on every read. The hidden grand totals
 * and ProductID travel with the row, but no property in this class reads them. Display GroupName
 * sorts the columns into sections, and columns marked Sum or Count sit beside the Totals footer
 * label on ItemDescription.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisConstantLibrary;
using AxisCommonModel.Attributes;
using Axis.Shared.Common.Helpers;

namespace UIModels.Reports
{
    public class SalesReport8020Model : BaseUIModel<long>
    {
        #region Model

        [Display(
            Name = "Item Description",
            Description = "Item Description",
            GroupName = "")]
        [ColumnGeneration(FooterText = "Totals")]
        public string ItemDescription { get; set; }

        [Display(
            Name = "Department",
            Description = "Department Attribute Descriptor",
            GroupName = "")]
        public string DepartmentAttribute { get; set; }

        /// <summary>
        /// The only Count aggregate in this class; every other aggregated column is numeric and
        /// marked Sum.
        /// </summary>
        [Display(
            Name = "Manufacturer",
            Description = "Manufacturer Attribute Descriptor",
            GroupName = "")]
        [ColumnGeneration(AggregateType = "Count")]
        public string ManufacturerAttribute { get; set; }

        [Display(
            Name = "MFG #",
            Description = "Manufacturer Reference Number",
            GroupName = "")]
        public string ManufacturerNumber { get; set; }

        [Display(
             Name = "Item",
             Description = "Item Attribute Descriptor",
             GroupName = "")]
        public string ItemAttribute { get; set; }

        [Display(
            Name = "UPC",
            Description = "Product UPC",
            GroupName = "")]
        public string UPC { get; set; }

        #region Sales $

        [Display(
            Name = "Total Sales",
            Description = "Total Sales before Taxes minus Any Discounts",
            GroupName = "Sales $")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Sales { get; set; }

        /// <summary>
        /// A stored value, not worked out here from Sales and GrandTotalSales. {0:P2} expects a
        /// fraction, so 0.125 shows as 12.50%.
        /// </summary>
        [Display(
             Name = "% of Sales",
             Description = "Percent of Sales",
             GroupName = "Sales $")]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal PercentOfSales { get; set; }

        /// <summary>
        /// A stored rank with no ColumnGeneration attribute, so no footer aggregate is marked for
        /// it.
        /// </summary>
        [Display(
            Name = "Sales Rank",
            Description = "Sales Rank",
            GroupName = "Sales $")]
        public int SalesRank { get; set; }
        #endregion

        #region GP $

        [Display(
            Name = "COGS",
            Description = "Avg Cost of the Goods Sold at the time of sale",
            GroupName = "GP $")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal COGS { get; set; }

        [Display(
            Name = "GP $",
            Description = "GP $ = Total Sales minus COGS",
            GroupName = "GP $")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal GPDollars
        {
            // Computed from Sales and COGS through FieldCalculations on each read. It has no
            // setter, so it follows any change to either input.
            get { return FieldCalculations.GrossProfitDollars(this.Sales, this.COGS); }
        }

        /// <summary>
        /// A stored share, set separately from GPDollars and GrandTotalCOGS; nothing here keeps
        /// them consistent.
        /// </summary>
        [Display(
            Name = "% of GP $",
            Description = "Percent of Gross Profit Dollars",
            GroupName = "GP $")]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal PercentOfGPDollars { get; set; }

        [Display(
            Name = "GP $ Rank",
            Description = "Gross Profit Dollars Rank",
            GroupName = "GP $")]
        public decimal GPDollarsRank { get; set; }
        #endregion

        #region Qty Sold

        [Display(
             Name = "Qty Sold",
             Description = "Quantity Sold",
             GroupName = "Qty Sold")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QuantitySold { get; set; }

        /// <summary>
        /// A stored fraction like PercentOfSales. The matching GrandTotalQtySold is a decimal even
        /// though QuantitySold is an int.
        /// </summary>
        [Display(
           Name = "% of Qty Sold",
           Description = "Percent of Quantity Sold",
           GroupName = "Qty Sold")]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal PercentOfQuantitySold { get; set; }

        [Display(
            Name = "Qty Sold Rank",
            Description = "Quantity Sold Rank",
            GroupName = "Qty Sold")]
        public int QuantitySoldRank { get; set; }

        #endregion

        #region Inventory

        /// <summary>
        /// A plain int rather than a nullable value, so missing stock reads as 0 instead of blank.
        /// </summary>
        [Display(
            Name = "QoH",
            Description = "Quantity on Hand",
            GroupName = "Inventory")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int CurrentQuantityOnHand { get; set; }

        [Display(
            Name = "Auto Order",
            Description = "Auto Order",
            GroupName = "Inventory")]
        public string IsAutoReplenishment
        {
            // Maps the hidden AutoOrder string through StringReplacers.ReplaceAutoOrderUI. To
            // change what this column shows, set AutoOrder.
            get { return StringReplacers.ReplaceAutoOrderUI(AutoOrder); }
        }

        [Display(
            Name = "On Order",
            Description = "Current Quantity On Order",
            GroupName = "Inventory")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int OnOrder { get; set; }

        [Display(
            Name = "Excluded On Order",
            Description = "Current Quantity Excluded On Order",
            GroupName = "Inventory")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int ExcludedOnOrder { get; set; }

        [Display(
               Name = "Committed",
               Description = "Committed",
               GroupName = "Inventory")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int CommittedQuantity { get; set; }

        /// <summary>
        /// Nullable, so a row can have no last-received or last-sold date.
        /// </summary>
        [Display(
            Name = "Last Received Date",
            Description = "Date Item was Last Received",
            GroupName = "Inventory")]
        public DateTime? LastReceivedDate { get; set; }

        [Display(
            Name = "Last Sold Date",
            Description = "Date Item was Last Sold",
            GroupName = "Inventory")]
        public DateTime? LastSoldDate { get; set; }
        #endregion

        #region Extra Data

        /// <summary>
        /// Stored text outside any GroupName; nothing in this class derives it from the shares
        /// above.
        /// </summary>
        [Display(
            Name = "Percentage Category",
            Description = "Percentage Category")]
        public string PercentageCategory { get; set; }

        /// <summary>
        /// The hidden key and grand totals are carried with each row, but no property in this class
        /// reads them.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long ProductID { get; set; }

        [Display(AutoGenerateField = false)]
        public string AutoOrder { get; set; }

        [Display(AutoGenerateField = false)]
        public decimal GrandTotalSales { get; set; }

        [Display(AutoGenerateField = false)]
        public decimal GrandTotalCOGS { get; set; }

        [Display(AutoGenerateField = false)]
        public decimal GrandTotalQtySold { get; set; }

        #endregion

        #endregion
    }
}
