/*
 * Holds one manufacturer's row of a sales report. It keeps stored quantities, values, costs and
 * trailing-twelve-month figures, and read-only properties derive percentages, gross profit,
 * sell-through, turns and GMROI from them on every read. Display attributes give each visible
 * column its header, group and an Order from 1 to 14, while AutoGenerateField = false hides the
 * raw inputs and the report-wide totals. TotalSales and TotalVoH hold figures across all
 * manufacturers, so they must be assigned before PercentOfSales and VoHPercentage are read.
 * Several derived values go through FieldCalculations, so their exact arithmetic lives there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using Axis.Shared.Common.Helpers;

namespace UIModels.Reports
{
    public class ManufacturerSalesReportModel
    {
        #region Data fields

        /// <summary>
        /// Hidden from generated columns and not read by any property in this class; it only
        /// travels with the row.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int NumberOfDays { get; set; }

        /// <summary>
        /// FooterText "Totals" marks this first column's footer cell, beside the columns below that
        /// carry AggregateType Sum.
        /// </summary>
        [Display(
            Name = "Manufacturer", 
            Description = "Manufacturer Attribute Descriptor",
            GroupName = "",
            Order = 1)]
        [ColumnGeneration(FooterText = "Totals")]
        public string Manufacturer { get; set; }
        
        /// <summary>
        /// Nullable, so a missing QoH makes AvailableQuantity and SellThruPercent null rather than
        /// being treated as zero stock.
        /// </summary>
        [Display(
            Name = "QoH",
            Description = "Quantity on Hand",
            GroupName = "Inventory",
            Order = 2)]
        [ColumnGeneration(AggregateType = "Sum")]
        public long? QoH { get; set; }

        
        /// <summary>
        /// A null here passes through to VoHPercentage; {0:C} renders a set value as currency in
        /// the current culture.
        /// </summary>
        [Display(
            Name = "VoH",
            Description = "Value on Hand",
            GroupName = "Inventory",
            Order = 3)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? VoH { get; set; }

        [Display(
            Name = "% of Total VoH",
            Description = "% of Total VoH = Manufacturer VoH divided by Total VoH",
            GroupName = "Inventory",
            Order = 4)]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? VoHPercentage
        {
            get
            {
                // Either side missing yields null, so no percentage is shown; this guard also
                // means the .Value reads below only run when both values are set.
                if (this.VoH == null || this.TotalVoH == null)
                    return null;

                return FieldCalculations.PercentageOfTotal(this.VoH.Value, this.TotalVoH.Value);
            }
        }

        /// <summary>
        /// Plain int that defaults to 0; it is the numerator of SellThruPercent and also part of
        /// AvailableQuantity.
        /// </summary>
        [Display(
            Name = "Qty Sold",
            Description = "Quantity Sold",
            GroupName = "Sales",
            Order = 5)]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QtySold { get; set; }

        /// <summary>
        /// Hidden helper for SellThruPercent that adds QtySold and QoH and widens the sum to long.
        /// For example, QtySold 5 and QoH 20 give 25.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long? AvailableQuantity
        {
            get
            {
                var qty = this.QtySold;
                var qoh = QoH;

                // The null test runs first, so GetValueOrDefault only ever sees a set value.
                // Adding an int to a long promotes the result to long.
                return qoh == null ? (long?)null : qty + qoh.GetValueOrDefault();
            }
        }

        [Display(
            Name = "Total Sales",
            Description = "Total Sales before Taxes minus Any Discounts",
            GroupName = "Sales",
            Order = 6)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Sales { get; set; }

        /// <summary>
        /// Divides by TotalSales, the hidden total across manufacturers, which stays 0 unless the
        /// caller assigns it.
        /// </summary>
        [Display(
            Name = "% of Total Sales",
            Description = "% of Total Sales = Manufacturer Total Sales divided by the total of Total Sales",
            GroupName = "Sales",
            Order = 7)]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal PercentOfSales
        {
            get { return FieldCalculations.PercentageOfTotal(this.Sales, this.TotalSales); }
        }

        [Display(
            Name = "COGS",
            Description = "Avg Cost of the Goods Sold at the time of sale",
            GroupName = "Sales",
            Order = 8)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal COGS { get; set; }

        [Display(
            Name = "GP $",
            Description = "GP $ = Total Sales minus COGS",
            GroupName = "Sales",
            Order = 9)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal GPDollar
        {
            get { return FieldCalculations.GrossProfitDollars(this.Sales, this.COGS); }
        }

        [Display(
            Name = "GP %",
            Description = "GP % = GP $ divided by Total Sales",
            GroupName = "Sales",
            Order = 10)]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        public decimal GPPercent
        {
            get { return FieldCalculations.GrossProfitPercent(this.Sales, this.COGS); }
        }

        [Display(
            Name = "Sell Thru %",
            Description = "Sell Thru % = Qty Sold divided by (QoH plus Qty Sold)",
            GroupName = "Sales",
            Order = 11)]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        public decimal? SellThruPercent
        {
            get
            {
                // Unknown stock gives an unknown sell-through, and zero available stock returns 0,
                // since dividing a decimal by zero would throw.
                if (AvailableQuantity == null)
                    return null;

                // For example, QtySold 30 and QoH 70 give 30 / 100 = 0.3, which {0:P2} shows as
                // 30.00%.
                return this.AvailableQuantity == 0
                           ? 0
                           : (decimal)this.QtySold / (decimal)this.AvailableQuantity;
            }
        }

        /// <summary>
        /// Hidden trailing-twelve-month inputs that feed TwelveMonthsGPDollar,
        /// CurrentInventoryTurns and GMROI.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal TwelveMonthCOGS { get; set; }
        [Display(AutoGenerateField = false)]
        public decimal TwelveMonthsAvgVoH { get; set; }

        [Display(AutoGenerateField = false)]
        public decimal TwelveMonthsGPDollar
        {
            get { return FieldCalculations.GrossProfitDollars(this.TwelveMonthsSales, this.TwelveMonthCOGS); }
        }

        [Display(AutoGenerateField = false)]
        public decimal TwelveMonthsSales { get; set; }

        /// <summary>
        /// Turns worked out by the report service from the manufacturer's items sold; 0 when it
        /// has no figures for them.
        /// </summary>
        [Display(
            Name = "Turns",
            Description = "Turns of the Manufacturer's Items Sold",
            GroupName = "Current KPIs",
            Order = 12)]
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal TurnValue { get; set; }

        /// <summary>
        /// The manufacturer's item-sold rows of the report's period, summed per manufacturer for
        /// the turn figures.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public IEnumerable<AxisDataService.Interfaces.ReportServices.ItemSoldReportUIModel> ItemSoldReportForTurnNew { get; set; }

        /// <summary>
        /// The \n in Name splits the header so that (TTM) sits on a second line.
        /// </summary>
        [Display(
            Name = "Inventory Turns \n (TTM)",
            Description = "Inventory Turns (TTM) = COGS divided by Avg VoH based on Trailing Twelve Months (TTM) data",
            GroupName = "Current KPIs",
            Order = 13)]
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal CurrentInventoryTurns
        {
            get { return FieldCalculations.TurnsCalculation(this.TwelveMonthCOGS, this.TwelveMonthsAvgVoH); }
        }

        [Display(
            Name = "GMROI \n (TTM)",
            Description = "Gross Margin Return On Investment (GMROI) = GP$ divided by Avg VoH based on Trailing Twelve Months (TTM) data",
            GroupName = "Current KPIs",
            Order = 14)]
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal GMROI
        {
            get
            {
                // A zero average VoH returns 0 instead of throwing DivideByZeroException. For
                // example, TwelveMonthsGPDollar 400 over TwelveMonthsAvgVoH 200 gives 2, shown as
                // 2.00.
                return this.TwelveMonthsAvgVoH == 0
                    ? 0
                    : this.TwelveMonthsGPDollar / this.TwelveMonthsAvgVoH;
            }
        }

        /// <summary>
        /// These report-wide denominators are set by the caller. TotalVoH is nullable, so leaving
        /// it unset makes VoHPercentage null.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal TotalSales { get; set; }

        [Display(AutoGenerateField = false)]
        public decimal? TotalVoH { get; set; }

        /// <summary>
        /// Hidden strings that nothing in this class reads or sets.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string GMROIColor { get; set; }
        [Display(AutoGenerateField = false)]
        public string SellThruColor { get; set; }
        [Display(AutoGenerateField = false)]
        public string TurnsColor { get; set; }
        #endregion
    }
}
