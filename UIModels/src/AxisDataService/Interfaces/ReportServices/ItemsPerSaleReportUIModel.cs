/*
 * Holds one row per sale transaction of an items-per-sale report, plus a TransactionTotals carrier
 * of per-line figures. Each row keeps firearm and non-firearm sales and COGS apart, and read-only
 * properties add them into Total Sales and COGS, then derive GP $ and GP % through
 * FieldCalculations. Hidden grand totals let a row state its share of all sales and profit, and
 * the transaction date is turned into date, hour and weekday text.
 */
using UIModels;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using System;

namespace AxisDataService.Interfaces.ReportServices
{
    public class ItemsPerSaleReportUIModel : BaseUIModel<Int64>
    {
        #region .:: Summary Properties ::.
        /// <summary>
        /// These hidden summary values carry report-wide totals; PercentOfSales and PercentOfProfit
        /// read GrandTotalSales and GrandTotalCOGS, so both must be filled on each row before those
        /// percentages are read.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public Int32 TotalNumberOfItems { get; set; }

        [Display(AutoGenerateField = false)]
        public Int32 ActualTransactionCount { get; set; }

        [Display(AutoGenerateField = false)]
        public Int32 TotalTransactionCount { get; set; }


        [Display(AutoGenerateField = false)]
        public Decimal GrandTotalSales { get; set; }

        [Display(AutoGenerateField = false)]
        public Decimal GrandTotalGP
        {
            get
            {
                // Computed on each read from GrandTotalSales and GrandTotalCOGS with the same
                // helper the row's GP uses.
                return Axis.Shared.Common.Helpers.FieldCalculations.GrossProfitDollars(GrandTotalSales, GrandTotalCOGS);
            }
        }

        [Display(AutoGenerateField = false)]
        public Decimal GrandTotalCOGS { get; set; }
        #endregion

        [Display(Name = "Salesperson", Description = "Employee Credited with the Sale")]
        [ColumnGenerationAttribute(AggregateType = "Count")]
        public String SalesPersonName { get; set; }

        [Display(AutoGenerateField = false)]
        public String EmployeeName { get; set; }

        [Display(Name = "TRX #", Description = "Transaction Number")]
        public Int64 TransactionID { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime TransactionDate { get; set; }

        [Display(Name = "Date", Description = "Date of the Sale")]
        [ColumnGenerationAttribute(SortOn="TransactionDate")]
        public String TransactionDateString 
        { 
            get
            {
                // Current culture's short date pattern; SortOn names the hidden TransactionDate so
                // ordering can follow the date rather than the text.
                return TransactionDate.ToShortDateString();
            }
        }

        [Display(Name = "Time", Description = "Time of the Sale")]
        public String Time 
        { 
            get
            {
                // Hour text comes from FieldCalculations.GetHourInStringFormat applied to the same
                // TransactionDate.
                return Axis.Shared.Common.Helpers.FieldCalculations.GetHourInStringFormat(TransactionDate);
            }
        }

        [Display(Name = "Day of the Week", Description = "Day of the Week the Transaction Occurred")]
        public String DayOfTheWeek
        {
            // Uses the enum name, so the text stays English, such as "Saturday", whatever the
            // current culture.
            get { return TransactionDate.DayOfWeek.ToString(); }
        }

        [Display(Name = "Register", Description="Register Name (Logicial Machine Name)")]
        public String Register { get; set; }

        [Display(Name = "# of Items", Description = "Number of Items Sold")]
        public Int32 QtySold { get; set; }

        [Display(Name = "# of UPCs", Description = "Number of Unique UPCs Sold")]
        public Int32 UniqueProductCount { get; set; }

        [Display(AutoGenerateField=false)]
        public Nullable<Int32> EmployeeID { get; set; }

        [Display(AutoGenerateField = false)]
        public Nullable<Int32> SalesPersonID { get; set; }

        [Display(AutoGenerateField = false)]
        public Boolean HasFirearmTransaction { get; set; }

        [Display(Name = "Firearm Present", Description = "Firearm Present in the Transaction")]
        public String HasFirearmTransactionString
        {
            get
            {
                // The hidden flag is turned into text by ReplaceBoolWithYOrN on every read.
                return Axis.Shared.Common.Helpers.FieldCalculations.ReplaceBoolWithYOrN(this.HasFirearmTransaction);
            }
        }

        [Display(Name = "Firearm Sales", Description="Total Sales of all Firearms")]
        [DisplayFormat(DataFormatString="{0:C}")]
        [ColumnGenerationAttribute(AggregateType = "Sum")]
        public Decimal FirearmSales { get; set; }

        [Display(Name = "Non-Firearm Sales", Description="Total Sales of all Non-Firearms")]
        [DisplayFormat(DataFormatString="{0:C}")]
        [ColumnGenerationAttribute(AggregateType = "Sum")]
        public Decimal NonFirearmSales { get; set; }

        [Display(Name = "Total Sales", Description = "Total Sales before Taxes minus Any Discounts")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public Decimal TotalSales 
        { 
            get 
            { 
                // 500.00 non-firearm plus 120.00 firearm gives 620.00; this total has no aggregate
                // tag, while its two parts are tagged Sum.
                return NonFirearmSales + FirearmSales; 
            }
        }

        [Display(Name = "COGS", Description="Avg Cost of the Goods Sold at the time of sale")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGenerationAttribute(AggregateType = "Sum")]
        public Decimal COGS 
        { 
            get 
            { 
                // Same split as sales: the two COGS parts are set separately and only their sum is
                // shown.
                return NonFirearmCOGS + FirearmCOGS; 
            }
        }

        [Display(Name = "GP $", Description="GP $ = Total Sales minus COGS")]
        [DisplayFormat(DataFormatString="{0:C}")]
        public Decimal GP 
        { 
            get 
            { 
                return Axis.Shared.Common.Helpers.FieldCalculations.GrossProfitDollars(TotalSales, COGS); 
            }
        }

        [Display(Name = "GP %", Description = "GP % = GP $ divided by Total Sales")]
        [DisplayFormat(DataFormatString="{0:P2}")]
        [ColumnGenerationAttribute(AggregateType = "GPPercent")]
        public Decimal GPPercent 
        { 
            get 
            { 
                // Uses the summed TotalSales and COGS and is tagged with its own GPPercent
                // aggregate type, where the money columns use Sum.
                return Axis.Shared.Common.Helpers.FieldCalculations.GrossProfitPercent(TotalSales, COGS); 
            } 
        }

        [Display(AutoGenerateField = false)]
        public Decimal PercentOfSales
        {
            get
            {
                // A 620.00 row against a 6200.00 grand total is a tenth of sales; whether that
                // comes back as 0.1 or 10 is set by PercentageOfTotal.
                return Axis.Shared.Common.Helpers.FieldCalculations.PercentageOfTotal(TotalSales, GrandTotalSales);
            }
        }

        [Display(AutoGenerateField = false)]
        public Decimal PercentOfProfit
        {
            get
            {
                // Reads the row's computed GP and the computed GrandTotalGP, so both chains of
                // sums feed this value.
                return Axis.Shared.Common.Helpers.FieldCalculations.PercentageOfProfit(GP, GrandTotalGP);
            }
        }

        [Display(AutoGenerateField = false)]
        public Decimal FirearmCOGS { get; set; }

        [Display(AutoGenerateField = false)]
        public Decimal NonFirearmCOGS { get; set; }
    }

    /// <summary>
    /// Per-line carrier with firearm and non-firearm sales and COGS kept apart, matching the fields
    /// the report row adds up; every property is hidden from generated columns.
    /// </summary>
    public class TransactionTotals
    {
        [Display(AutoGenerateField = false)]
        public Nullable<Int32> InventoryNumber { get; set; }

        [Display(AutoGenerateField = false)]
        public Nullable<Byte> TransactionType { get; set; }

        [Display(AutoGenerateField = false)]
        public Decimal FirearmSales { get; set; }

        [Display(AutoGenerateField = false)]
        public Decimal NonFirearmSales { get; set; }

        [Display(AutoGenerateField = false)]
        public Decimal FirearmCOGS { get; set; }

        [Display(AutoGenerateField = false)]
        public Decimal NonFirearmCOGS { get; set; }

        [Display(AutoGenerateField = false)]
        public Decimal RegularPrice { get; set; }

        [Display(AutoGenerateField = false)]
        public Decimal Cost 
        { 
            // Not stored; adds the two COGS parts, so 80.00 firearm plus 15.50 non-firearm gives
            // 95.50.
            get{ return FirearmCOGS + NonFirearmCOGS; } 
        }

        [Display(AutoGenerateField = false)]
        public DateTime Date { get; set; }

        [Display(AutoGenerateField = false)]
        public Int64 TransactionID { get; set; }

        [Display(AutoGenerateField = false)]
        public Int32 EmployeeID { get; set; }

        [Display(AutoGenerateField = false)]
        public Int32 SalesPersonID { get; set; }

        [Display(AutoGenerateField = false)]
        public Int64 ProductID { get; set; }

        [Display(AutoGenerateField = false)]
        public Boolean IsFirearmTransaction { get; set; }

        /// <summary>
        /// Separate from Date above; each is set on its own.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime TransactionDate { get; set; }

        [Display(AutoGenerateField = false)]
        public String Register { get; set; }

        [Display(AutoGenerateField = false)]
        public String Department { get; set; }
    }
}
