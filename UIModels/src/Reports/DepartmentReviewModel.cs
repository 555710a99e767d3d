namespace UIModels.Reports
{
    using Axis.Shared.Common.Helpers;
    using AxisCommonModel.Attributes;
    using System;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    ///     Defines the <see cref="DepartmentReviewModel" />
    /// </summary>
    public class DepartmentReviewModel
    {
        #region Fields

        /// <summary>
        ///     Gets or sets the number of days for which this report was run.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int NumberOfDays { get; set; }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the Department.
        /// </summary>
        [Display(Name = "Department", Description = "Department Attribute Descriptor", GroupName = "", Order = 1)]
        [ColumnGeneration(FooterText = "Totals")]
        public string Department { get; set; }

        /// <summary>
        ///     Gets or sets the QoH.
        /// </summary>
        [Display(Name = "QoH", Description = "Quantity on Hand", GroupName = "Inventory", Order = 2)]
        [ColumnGeneration(AggregateType = "Sum")]
        public long QoH { get; set; }

        /// <summary>
        ///     Gets or sets the VoH.
        /// </summary>
        [Display(Name = "VoH", Description = "Value on Hand", GroupName = "Inventory", Order = 3)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal VoH { get; set; }

        /// <summary>
        ///     Gets the VoHPercentage.
        /// </summary>
        [Display(Name = "% of Total VoH", Description = "% of Total VoH = Department VoH divided by Total VoH", GroupName = "Inventory", Order = 4)]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal VoHPercentage => FieldCalculations.PercentageOfTotal(VoH, TotalVoH);

        /// <summary>
        ///     Gets or sets the PMQtySold.
        /// </summary>
        [Display(Name = "Prior Month \n Qty Sold", Description = "Prior Month Quantity Sold", GroupName = "Sales", Order = 5)]
        [ColumnGeneration(AggregateType = "Sum")]
        public virtual int PMQtySold { get; set; }

        /// <summary>
        ///     Gets or sets the QtySold.
        /// </summary>
        [Display(Name = "Qty Sold", Description = "Quantity Sold", GroupName = "Sales", Order = 6)]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QtySold { get; set; }

        /// <summary>
        ///     Gets the AvailableQuantity.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long AvailableQuantity
        {
            // Not shown as a grid column; it exists only as the denominator for SellThruPercent.
            // It treats everything sold in the period plus what is still on hand as the stock that
            // was available to sell.
            get
            {
                // QtySold is widened to long before the add, so the sum is computed as long. For
                // example, 40 sold plus 160 on hand gives 200 available.
                return QtySold + QoH;
            }
        }

        /// <summary>
        ///     Gets or sets the PMSales.
        /// </summary>
        [Display(Name = "Prior Month \n Total Sales", Description = "Prior Month \n Total Sales", GroupName = "Sales", Order = 7)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public virtual decimal PMSales { get; set; }

        /// <summary>
        ///     Gets or sets the Sales.
        /// </summary>
        [Display(Name = "Total Sales", Description = "Total Sales before Taxes minus Any Discounts", GroupName = "Sales", Order = 8)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Sales { get; set; }

        /// <summary>
        ///     Gets the PercentOfSales.
        /// </summary>
        [Display(Name = "% of Total Sales", Description = "% of Total Sales = Department Total Sales divided by the total of Total Sales", GroupName = "Sales", Order = 9)]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal PercentOfSales => FieldCalculations.PercentageOfTotal(Sales, TotalSales);

        /// <summary>
        ///     Gets or sets the PMCOGS.
        /// </summary>
        [Display(Name = "Prior Month \n COGS", Description = "Prior Month Avg Cost of Goods Sold at the time of sale", GroupName = "Sales", Order = 10)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public virtual decimal PMCOGS { get; set; }

        /// <summary>
        ///     Gets or sets the COGS.
        /// </summary>
        [Display(Name = "COGS", Description = "Avg Cost of the Goods Sold at the time of sale", GroupName = "Sales", Order = 11)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal COGS { get; set; }

        /// <summary>
        ///     Gets the PMGPDollar.
        /// </summary>
        [Display(Name = "Prior Month \n GP $", Description = "Prior Month GP $ = Prior Month Total Sales minus Prior Month COGS", GroupName = "Sales", Order = 12)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public virtual decimal PMGPDollar => FieldCalculations.GrossProfitDollars(PMSales, PMCOGS);

        /// <summary>
        ///     Gets the GPDollar.
        /// </summary>
        [Display(Name = "GP $", Description = "GP $ = Total Sales minus COGS", GroupName = "Sales", Order = 13)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal GPDollar => FieldCalculations.GrossProfitDollars(Sales, COGS);

        /// <summary>
        ///     Gets the PMGPPercent.
        /// </summary>
        [Display(Name = "Prior Month \n GP %", Description = "Prior Month GP % = Prior Month GP $ divided by Prior Month Total Sales", GroupName = "Sales", Order = 14)]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        public virtual decimal PMGPPercent
        {
            // Uses the same formula as GPPercent, applied to the prior-month figures. This column
            // has no Sum aggregate, because summing per-row percentages would not give a
            // meaningful total.
            get
            {
                // Derives its value from PMSales and PMCOGS. If a subclass overrides those
                // properties, this result changes with them, even when this getter itself is not
                // overridden.
                return FieldCalculations.GrossProfitPercent(PMSales, PMCOGS);
            }
        }

        /// <summary>
        ///     Gets the GPPercent.
        /// </summary>
        [Display(Name = "GP %", Description = "GP % = GP $ divided by Total Sales", GroupName = "Sales", Order = 15)]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        public decimal GPPercent
        {
            // Has no footer aggregate, because adding up ratios across departments does not
            // produce the overall GP %.
            get
            {
                // Computed from Sales and COGS rather than from GPDollar. Both paths share the
                // same FieldCalculations inputs, so the GP $ and GP % columns stay consistent.
                return FieldCalculations.GrossProfitPercent(Sales, COGS);
            }
        }

        /// <summary>
        ///     Gets the CurrentDaysOfStock.
        /// </summary>
        [Display(Name = "Days of Stock", Description = "Days of Stock = QoH divided by Avg Qty Sold per day", GroupName = "KPIs", Order = 16)]
        public long CurrentDaysOfStock
        {
            // The result is the number of days the current QoH lasts at the period's average daily
            // sales rate. It is rounded to a whole number by Convert.ToInt64, which uses banker's
            // rounding on decimal.
            get
            {
                // The QtySold guard only prevents the outer division by zero. If NumberOfDays is 0
                // while QtySold is not, the inner division throws DivideByZeroException, so
                // NumberOfDays must be set to a positive value before this getter is read. For
                // example, with QoH 300, QtySold 60 and NumberOfDays 30: the daily rate is 2,
                // giving 150 days. When nothing was sold, the result is 0 rather than infinite.
                return QtySold != 0 ? Convert.ToInt64((decimal)QoH / ((decimal)QtySold / NumberOfDays)) : 0;
            }
        }

        /// <summary>
        ///     Gets the SellThruPercent.
        /// </summary>
        [Display(Name = "Sell Thru %", Description = "Sell Thru % = Qty Sold divided by (QoH plus Qty Sold)", GroupName = "KPIs", Order = 17)]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        public decimal SellThruPercent
        {
            // Reported as a fraction that the P2 format shows as a percentage. There is no Sum
            // aggregate, because the ratios do not add across rows.
            get
            {
                // Both operands are cast to decimal so the division is not integer division, which
                // would truncate to 0. For example, 40 sold with 160 on hand gives 40/200 = 0.2,
                // displayed as 20.00%. When nothing is on hand and nothing was sold, the result is
                // 0.
                return AvailableQuantity != 0 ? (decimal)QtySold / (decimal)AvailableQuantity : decimal.Zero;
            }
        }

        /// <summary>
        ///     Gets or sets the TwelveMonthCOGS.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal TwelveMonthCOGS { get; set; }

        /// <summary>
        ///     Gets or sets the TwelveMonthsAvgVoH.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal TwelveMonthsAvgVoH { get; set; }

        /// <summary>
        ///     Gets the TwelveMonthsGPDollar.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal TwelveMonthsGPDollar => FieldCalculations.GrossProfitDollars(TwelveMonthsSales, TwelveMonthCOGS);

        /// <summary>
        ///     Gets or sets the TwelveMonthsSales.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal TwelveMonthsSales { get; set; }

        /// <summary>
        ///     Gets the CurrentInventoryTurns.
        /// </summary>
        [Display(Name = "Inventory Turns \n (TTM)", Description = "Inventory Turns (TTM) = COGS divided by Avg VoH based on Trailing Twelve Months (TTM) data", GroupName = "Current KPIs", Order = 18)]
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal CurrentInventoryTurns
        {
            // Depends on TwelveMonthCOGS and TwelveMonthsAvgVoH, both hidden fields that the
            // loader must fill in. If they are left at the default zero, the column shows whatever
            // TurnsCalculation returns for zero inputs.
            get
            {
                // The result is a ratio, not currency, so the 0.00 format displays it as a plain
                // number of turns.
                return FieldCalculations.TurnsCalculation(TwelveMonthCOGS, TwelveMonthsAvgVoH);
            }
        }

        /// <summary>
        ///     Gets the GMROI.
        /// </summary>
        [Display(Name = "GMROI \n (TTM)", Description = "Gross Margin Return On Investment (GMROI) = GP$ divided by Avg VoH based on Trailing Twelve Months (TTM) data", GroupName = "Current KPIs", Order = 19)]
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal GMROI
        {
            // GMROI measures gross margin earned per dollar of average inventory over the trailing
            // twelve months.
            get
            {
                // The guard returns 0 instead of throwing when the average VoH is zero. For
                // example, a TTM GP $ of 5,000 over an average VoH of 2,500 gives a GMROI of 2.00.
                return TwelveMonthsAvgVoH != decimal.Zero ? TwelveMonthsGPDollar / TwelveMonthsAvgVoH : decimal.Zero;
            }
        }

        /// <summary>
        ///     Gets or sets the TotalSales.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal TotalSales { get; set; }

        /// <summary>
        ///     Gets or sets the TotalVoH.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal TotalVoH { get; set; }

        /// <summary>
        ///     Gets or sets the GMROIColor.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string GMROIColor { get; set; }

        /// <summary>
        ///     Gets or sets the SellThruColor.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string SellThruColor { get; set; }

        /// <summary>
        ///     Gets or sets the TurnsColor.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string TurnsColor { get; set; }

        /// <summary>
        ///     Gets or sets the DaysOfStockColor.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string DaysOfStockColor { get; set; }
        #endregion
    }
}
