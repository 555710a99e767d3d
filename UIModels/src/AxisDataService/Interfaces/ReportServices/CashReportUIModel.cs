/*
 * Holds one row of a cash report for a drawer: store, POS position, employee, drawer number and
 * the cash amounts. Hidden properties keep the raw name parts and the numeric drawer number, and
 * read-only properties build the displayed Employee and Drawer Number text from them. The three
 * money columns are tagged with a Sum aggregate and a currency format.
 */
using UIModels;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using System;


namespace AxisDataService.Interfaces.ReportServices
{
    public class CashReportUIModel : BaseUIModel<long>
    {
        #region .:: Properties ::.
        [Display(Name = "Store ID", AutoGenerateField = false)]
        public Int32 StoreID { get; set; }

        [Display(AutoGenerateField = false)]
        public long DrawerReturnID { get; set; }

        [Display( Name = "POS Position", Description = "POS Position")]
        public String POSPosition { get; set; }

        [Display(AutoGenerateField = false)]
        public String FirstName { get; set; }

        [Display(AutoGenerateField = false)]
        public String LastName { get; set; }

        [Display(Name = "Employee", Description = "Employee Assigned to Drawer")]
        public String EmployeeName
        {
            get
            {
                // Both name parts must be set before this is read, since Trim is called on each; "
                // Ann " and "Lee " give "Ann Lee".
                return FirstName.Trim() + " " + LastName.Trim();
            }
        }

        [Display(AutoGenerateField = false)]
        public long DrawerNumber { get; set; }

        [Display(Name = "Drawer Number", Description = "Drawer Number")]
        public String DrawerNumberStr
        {
            get
            {
                // Drawer 7 shows as "7"; the numeric DrawerNumber itself stays hidden from
                // generated columns.
                return DrawerNumber.ToString();
            }
        }

        /// <summary>
        /// The {0:C} format uses the current culture's currency symbol and decimal places, so the
        /// same value can print differently on machines with other culture settings.
        /// </summary>
        [Display(Name = "Cash in Drawer", Description = "Cash in Drawer")]
        [ColumnGenerationAttribute(AggregateType = "Sum")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public Decimal CashInDrawer { get; set; }

        [Display(Name = "Cash Drops", Description = "Cash Drops")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGenerationAttribute(AggregateType = "Sum")]
        public Decimal CashDrops { get; set; }

        [Display(Name = "Total Cash Collected", Description = "Total Cash Collected")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGenerationAttribute(AggregateType = "Sum")]
        public Decimal TotalCashCollected { get; set; }
        #endregion
    }
}
