using System;
using AxisDataService.Interfaces.ReportServices;
using Axis.Shared.Common.Helpers;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using UIModels;
using AxisConstantLibrary.Enums;

namespace AxisDataService.Interfaces.ReportServices
{
    /// <summary>
    /// One row of the sales tax report, with layaway and web order totals alongside the per-tax
    /// figures.
    /// </summary>
    public class SalesTaxReportUIModel : BaseUIModel<long>
    {
        /// <summary>
        /// The report start date
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime ReportStartDate { get; set; }
        /// <summary>
        /// The report end date
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime ReportEndDate { get; set; }
        /// <summary>
        /// The store Id
        /// </summary>
        [Display(Name = "Store ID", AutoGenerateField = false)]
        public int StoreID { get; set; }
        /// <summary>
        /// Determines if layaway information should be displayed
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsLayawayInfoDisplayed { get; set; }
        /// <summary>
        /// The total amount of payments collected
        /// </summary>
        [Display(Name = "TotalPaymentAmounts", AutoGenerateField = false)]
        [ReadOnly(true)]
        public decimal TotalPaymentAmounts { get; set; }
        /// <summary>
        /// The tax type for the sales tax report
        /// </summary>
        [Display(Name = "Tax Type")]
        [ReadOnly(true)]
        public string TaxType { get; set; }
        /// <summary>
        /// The tax rate for the sales tax report
        /// </summary>
        [Display(Name = "Tax Rate")]
        [ReadOnly(true)]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        public decimal TaxRate { get; set; }
        /// <summary>
        /// The tax amount
        /// </summary>
        [Display(Name = "Tax Amount")]
        [ReadOnly(true)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal TaxAmount { get; set; }
        /// <summary>
        /// The total taxable sales
        /// </summary>
        [Display(Name = "Taxable Sales")]
        [ReadOnly(true)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal TaxableSales { get; set; }
        /// <summary>
        /// The sum of all non taxable items
        /// </summary>
        [Display(Name = "Non Taxable Sales")]
        [ReadOnly(true)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal NonTaxableSales { get; set; }
        /// <summary>
        /// The total amount of tax exempt items
        /// </summary>
        [Display(Name = "Tax Exempt Total", AutoGenerateField = false)]
        [ReadOnly(true)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal TaxExemptTotal { get; set; }
        /// <summary>
        /// A collection of all tax exempt categories
        /// </summary>
        public IEnumerable<TaxExemptCategoryTempVariables> TaxExemptCategories { get; set; }
        /// <summary>
        /// The amount of tax collected
        /// </summary>
        [Display(Name = "Tax Collected")]
        [ReadOnly(true)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal TaxAmt { get; set; }
        /// <summary>
        /// The total sales
        /// </summary>
        [Display(Name = "Total Sales", AutoGenerateField = false)]
        [ReadOnly(true)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal TotalSales { get { return FieldCalculations.TaxTotalSales(TaxableSales, NonTaxableSales, TaxExemptTotal, WebOrderSalesTotal); } }
        /// <summary>
        /// The total sales including taxes
        /// </summary>
        [Display(Name = "Total Sales w/Tax", AutoGenerateField = false)]
        [ReadOnly(true)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal TotalSalesWithTax { get { return FieldCalculations.SalesAndTaxTotal(TotalSales, TaxAmt); } }

        /// <summary>
        /// The start period to view for the tax report
        /// </summary>
        [Display(Name = "Tax Start Date/Time", AutoGenerateField = false)]
        [ReadOnly(true)]
        public string TaxStartDate { get; set; }

        /// <summary>
        /// The end period to view for the tax report
        /// </summary>
        [Display(Name = "Tax End Date/Time", AutoGenerateField = false)]
        [ReadOnly(true)]
        public string TaxEndDate { get; set; }

        /// <summary>
        /// Set by the caller; not derived from TaxableSales.
        /// </summary>
        [Display(Name = "Total Taxable Sales", AutoGenerateField = false)]
        [ReadOnly(true)]
        public decimal TotalTaxableSales { get; set; }

        [Display(Name = "Total Non Taxable Sales", AutoGenerateField = false)]
        [ReadOnly(true)]
        public decimal TotalNonTaxableSales { get; set; }

        /// <summary>
        /// Layaway totals are kept apart for layaways completed and layaways created in the period,
        /// each split into taxable, non-taxable, exempt and tax collected.
        /// </summary>
        public decimal LayawayCompletedTaxable { get; set; }
        public decimal LayawayCompletedNonTaxable { get; set; }
        public decimal LayawayCompletedExempt { get; set; }
        public decimal LayawayCompletedTaxCollected { get; set; }
        public decimal LayawayCreatedTaxable { get; set; }
        public decimal LayawayCreatedNonTaxable { get; set; }
        public decimal LayawayCreatedExempt { get; set; }
        public decimal LayawayCreatedTaxCollected { get; set; }
        /// <summary>
        /// Web order sales feed into TotalSales through FieldCalculations.TaxTotalSales.
        /// </summary>
        public decimal WebOrderSalesTotal { get; set; }
        public decimal WebOrderTaxTotal { get; set; }
        /// <summary>
        /// Zero means the tax is a percentage rate; any other value means a fixed amount.
        /// </summary>
        public decimal RateType { get; set; }
        /// <summary>
        /// Rate type 0 shows the rate with five decimals, e.g. 0.0725 as "7.25000 %"; otherwise
        /// TaxAmount is shown as currency.
        /// </summary>
        public string TaxRateString { get { return RateType == (int)TaxRateTypeEnum.Percent ? $"{TaxRate:P5}" : $"{TaxAmount:C}"; } }
    }
}
