/*
 * Holds one row per product of an items-sold report, plus plain carrier classes for transaction,
 * product and purchase figures. Most displayed properties carry a Column and Row pair, so each
 * column index stacks two values, such as Item Description at 0,0 over UPC at 0,1. Raw inputs such
 * as TotalRegularPrice, the avg-calc figures and LastReceivedDate are hidden, and read-only
 * properties derive Discounts, GP, GP %, Avg Sold Price and the date text from them through
 * FieldCalculations.
 */
using UIModels;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using AxisConstantLibrary;
using System;


namespace AxisDataService.Interfaces.ReportServices
{
    public class ItemSoldReportUIModel : BaseUIModel<Int64>
    {
        #region .:: Properties ::.
        /// <summary>
        /// ReportStartDate and ReportEndDate ride along on every row but are not shown as columns.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime ReportStartDate { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime ReportEndDate { get; set; }

        [Display(Name = "Store ID", AutoGenerateField = false)]
        public Int32 StoreID { get; set; }

        [Display(AutoGenerateField = false)]
        public String Employee { get; set; }

        /// <summary>
        /// Hidden input to Discounts, read together with TotalSales.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public Decimal TotalRegularPrice { get; set; }

        [Display(AutoGenerateField = false)]
        public Int64 ProductID { get; set; }

        [Display(Name = "Item Description", Description = "Item Description")]
        [ColumnGenerationAttribute(AggregateType="Count", Column = 0, Row = 0)]
        public String ItemDescription { get; set; }

        [Display(Name = "Department", Description = "Department Attribute Descriptor")]
        [ColumnGenerationAttribute(Column = 1, Row = 0)]
        public String Department { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        [ColumnGenerationAttribute(FooterText = "Totals", Column = 2, Row = 0)]
        public String Manufacturer { get; set; }

        /// <summary>
        /// Sits under Manufacturer in column 2; column 1 likewise pairs Department over the item
        /// attribute.
        /// </summary>
        [Display(Name = "MFG #", Description = "Manufacturer Reference Number")]
        [ColumnGenerationAttribute(Column = 2, Row = 1)]
        public String MfrNo { get; set; }

        [Display(Name = "Item", Description = "Item Attribute Descriptor")]
        [ColumnGenerationAttribute(Column = 1, Row = 1)]
        public String ItemAttribute { get; set; }

        [Display(Name = "UPC", Description = "Product UPC")]
        [ColumnGenerationAttribute(Column = 0, Row = 1)]
        public String UPC { get; set; }

        [Display(Name = "Qty Sold", Description = "Quantity Sold")]
        [ColumnGenerationAttribute(AggregateType = "Sum", Column = 3, Row = 1)]
        public Int32 QtySold { get; set; }

        [Display(Name = "Total Sales", Description = "Total Sales before Taxes minus Any Discounts")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGenerationAttribute(AggregateType = "Sum", Column = 4, Row = 0)]
        public Decimal TotalSales { get; set; }

        /// <summary>
        /// The row's sales, the same figure as TotalSales, under the name the manufacturer reports
        /// sum.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public Decimal Sales
        {
            get { return this.TotalSales; }
        }

        /// <summary>
        /// Which quarter of the trailing twelve months the row's sales fall in, 1 for the oldest
        /// to 4 for the latest; null for sales before those twelve months.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public Int32? Quarter { get; set; }

        [Display(Name = "Discounts", Description = "Discount Amount (i.e. Manual Override, Sales Events, Membership, etc.)")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGenerationAttribute(AggregateType = "Sum", Column = 5, Row = 1)]
        public Decimal Discounts 
        {
            get 
            {
                // Computed on each read from TotalRegularPrice and TotalSales; nothing is stored,
                // and the formula lives in FieldCalculations.DiscountAmount.
                return Axis.Shared.Common.Helpers.FieldCalculations.DiscountAmount(this.TotalRegularPrice, this.TotalSales);
            } 
        }

        [Display(Name = "COGS", Description="Avg Cost of the Goods Sold at the time of sale")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGenerationAttribute(AggregateType = "Sum", Column = 4, Row = 1)]
        public Decimal COGS { get; set; }
 
        [Display(Name = "GP $", Description="GP $ = Total Sales minus COGS")]
        [DisplayFormat(DataFormatString="{0:C}")]
        [ColumnGenerationAttribute(AggregateType = "Sum", Column = 6, Row = 0)]
        public Decimal GP 
        { 
            get 
            { 
                // Recomputed from TotalSales and COGS on every read, so it follows any change to
                // either input.
                return Axis.Shared.Common.Helpers.FieldCalculations.GrossProfitDollars(TotalSales, COGS); 
            }
        }

        [Display(Name = "GP %", Description = "GP % = GP $ divided by Total Sales")]
        [DisplayFormat(DataFormatString="{0:P2}")]
        [ColumnGenerationAttribute(Column = 6, Row = 1)]
        public Decimal GPPercent 
        { 
            get 
            { 
                // Takes TotalSales and COGS directly rather than GP and carries no aggregate type;
                // {0:P2} scales by 100 with two decimals, so 0.25 shows as about 25.00%.
                return Axis.Shared.Common.Helpers.FieldCalculations.GrossProfitPercent(TotalSales, COGS); 
            }
        }

        /// <summary>
        /// Columns 7 and 8 show current prices and costs rather than sale-time figures: Retail
        /// Price over Avg Sold Price, Avg Cost over Last Cost, none aggregated.
        /// </summary>
        [Display(Name = "Avg Cost", Description = "Current Average Cost")]
        [DisplayFormat(DataFormatString="{0:C}")]
        [ColumnGenerationAttribute(Column = 8, Row = 0)]
        public Decimal AvgCost { get; set; }

        [Display(Name = "Last Cost", Description = "Current Last Cost")]
        [DisplayFormat(DataFormatString="{0:C}")]
        [ColumnGenerationAttribute(Column = 8, Row = 1)]
        public Decimal LastCost { get; set; }

        [Display(Name = "Retail Price", Description = "Current Retail Price")]
        [DisplayFormat(DataFormatString="{0:C}")]
        [ColumnGenerationAttribute(Column = 7, Row = 0)]
        public Decimal RetailPrice { get; set; }

        /// <summary>
        /// Kept apart from TotalSales and QtySold and read only by Avg Sold Price, whose
        /// description says returns are excluded.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public Decimal SalesforAvgSalesCalc { get; set; }
        
        [Display(AutoGenerateField = false)]
        public Int32 QtyforAvgSalesCalc { get; set; }

        [Display(Name = "Avg Sold Price", Description = "Total Sold Price Divided by the Quantity Sold (excluding Returns)")]
        [DisplayFormat(DataFormatString="{0:C}")]
        [ColumnGenerationAttribute(Column = 7, Row = 1)]
        public Decimal AvgSalePrice 
        { 
            get 
            {
                // Quantity is passed first and sales second; keep that order if the call changes.
                return Axis.Shared.Common.Helpers.FieldCalculations.AverageTransactionAmount(this.QtyforAvgSalesCalc, this.SalesforAvgSalesCalc);
            }
        }

        [Display(Name = "QoH", Description = "Quantity on Hand")]
        [ColumnGenerationAttribute(AggregateType = "Sum", Column = 9, Row = 1)]
        public Int32 QoH { get; set; }

        /// <summary>
        /// Column 14 Row 0, the free cell above Last Received Date.
        /// </summary>
        [Display(Name = "Committed", Description = "Committed")]
        [ColumnGenerationAttribute(AggregateType = "Sum", Column = 14, Row = 0)]
        public Int32 QtyCommitted { get; set; }

        [Display(Name = "Min Qty", Description = "Current Min Quantity")]
        [ColumnGenerationAttribute(Column = 10, Row = 0)]
        public Int32 MinQty { get; set; }

        [Display(Name = "Max Qty", Description = "Current Max Quantity")]
        [ColumnGenerationAttribute(Column = 11, Row = 0)]
        public Int32 MaxQty { get; set; }

        /// <summary>
        /// Holds the value exactly as assigned; replacement happens only when the property is read.
        /// </summary>
        private string _autoReplenishment;
        [Display(Name = "Auto Order", Description = "Auto Order")]
        [ColumnGenerationAttribute(Column = 9, Row = 0)]
        public string AutoReplenishment {
            get
            {
                // Each read passes the stored value through StringReplacers.ReplaceAutoOrderUI, so
                // the displayed text can differ from what was set.
                return StringReplacers.ReplaceAutoOrderUI(_autoReplenishment);
            }
            set
            {
                this._autoReplenishment = value;
            }
        }

        /// <summary>
        /// Columns 10 and 11 stack Min and Max Qty over On Order and Excluded On Order; only the
        /// lower pair is tagged Sum.
        /// </summary>
        [Display(Name = "On Order", Description = "Current Quantity On Order")]
        [ColumnGenerationAttribute(AggregateType = "Sum", Column = 10, Row = 1)]
        public Int32 OnOrder { get; set; }

        [Display(Name = "Excluded On Order", Description = "Current Quantity Excluded On Order")]
        [ColumnGenerationAttribute(AggregateType = "Sum", Column = 11, Row = 1)]
        public Int32 QtyOnOrderExcluded { get; set; }

        /// <summary>
        /// Column 12 stacks MTD over YTD quantity, and column 13 stacks PY MTD over PY quantity.
        /// </summary>
        [Display(Name = "MTD Qty Sold", Description = "Month to Date Quantity Sold")]
        [ColumnGenerationAttribute(AggregateType = "Sum", Column = 12, Row = 0)]
        public Int32 MtDQty { get; set; }

        [Display(Name = "YTD Qty Sold", Description = "Current Year to Date Quantity Sold (January 1 - Today)")]
        [ColumnGenerationAttribute(AggregateType = "Sum", Column = 12, Row = 1)]
        public Int32 YtDQty { get; set; }

        [Display(Name = "PY Qty Sold", Description = "Prior Year Quantity Sold (January 1 - December 31)")]
        [ColumnGenerationAttribute(AggregateType = "Sum", Column = 13, Row = 1)]
        public Int32 PYQty { get; set; }

        [Display(Name = "PY MTD Qty Sold", Description = "Prior Year Month to Date Quantity Sold")]
        [ColumnGenerationAttribute(AggregateType = "Sum", Column = 13, Row = 0)]
        public Int32 PYMtDQty { get; set; }

        [Display(AutoGenerateField = false)]
        public Nullable<DateTime> LastReceivedDate { get; set; }

        [Display(Name = "Last Received Date", Description = "Date Item was Last Received")]
        [ColumnGenerationAttribute(Column = 14, Row = 1, SortOn="LastReceivedDate")]
        public String LastReceivedDateString
        {
            // A null date gives an empty string, otherwise the current culture's short date;
            // SortOn names the hidden DateTime so ordering can follow the date rather than this
            // text.
            get { return LastReceivedDate?.ToShortDateString() ?? string.Empty; }
        }
        #endregion
    }


    /// <summary>
    /// Plain carrier of one transaction line's amount, cost, regular price and optional date, with
    /// no logic.
    /// </summary>
    public class TransactionDetailModel
    {
        public Decimal Amount { get; set; }

        public Decimal COGS { get; set; }

        public Decimal RegularPrice { get; set; }

        public DateTime? TransactionDate { get; set; }
    }

    /// <summary>
    /// Per-product totals in public fields; the names line up with the report row's QtySold, COGS,
    /// Sales and avg-calc inputs, and RegularPrice with TotalRegularPrice.
    /// </summary>
    public class ProductTotalsDTO
    {
        public Nullable<Int64> ProductID;
        public Int32 QtySold;
        public Decimal RegularPrice;
        public Decimal COGS;
        public Decimal Sales;
        public int QtyforAvgCalc;
        public decimal SalesforAvgCalc;
    }

    /// <summary>
    /// One purchase's product, optional inventory number, price, regular price, cost and date, as
    /// public fields with no logic.
    /// </summary>
    public class PurchaseDTO
    {
        public Nullable<Int64> ProductID;
        public Nullable<Int32> InventoryNumber;
        public Decimal Price;
        public Decimal RegularPrice;
        public Decimal Cost;
        public DateTime Date;
    }
}
