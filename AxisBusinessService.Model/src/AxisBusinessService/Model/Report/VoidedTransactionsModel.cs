/*
 * Describes one voided sale for an attribute-driven report grid. The sale and void moments are
 * stored as hidden DateTime values and exposed as four read-only string columns, each formatted on
 * read with the current culture. The footer counts rows in the Date column, puts the "Totals"
 * label under Register, and sums Total.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;

namespace AxisBusinessService.Model.Report
{
    public class VoidedTransactionsModel
    {
        [Display(AutoGenerateField = false)]
        public DateTime TransactionDateTime { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime VoidedDateTime { get; set; }

        /// <summary>
        /// Hidden from the grid, and no column here is derived from it.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsVoidedFirearm { get; set; }

        [Display(Name = "Date", Description = "Date of the Sale")]
        [ColumnGeneration(AggregateType = "Count")]
        public string TransactionDate
        {
            get { return TransactionDateTime.ToShortDateString(); }
        }

        [Display(Name = "Time", Description = "Time of the Sale")]
        public string TransactionTime
        {
            get { return TransactionDateTime.ToShortTimeString(); }
        }

        [Display(Name = "Date Voided", Description = "Date of the Void")]
        public string VoidedDate
        {
            // If VoidedDateTime is never set it stays at DateTime.MinValue, and this column shows
            // that date rather than a blank.
            get { return VoidedDateTime.ToShortDateString(); }
        }

        [Display(Name = "Time Voided", Description = "Time of the Void")]
        public string VoidedTime
        {
            get { return VoidedDateTime.ToShortTimeString(); }
        }

        [Display(Name = "Register", Description = "Register Name (Logicial Machine Name)")]
        [ColumnGeneration(FooterText = "Totals")]
        public string MachineId { get; set; }

        [Display(Name = "TRX #", Description = "Transaction Number")]
        public long TransactionId { get; set; }

        [Display(Name = "Total", Description = "Total")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Total { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Employee", Description = "Employee Who Completed the Transaction")]
        public string Employee { get; set; }

        [Display(Name = "Void Employee", Description = "Employee Who Completed the Void")]
        public string VoidEmployee { get; set; }

        /// <summary>
        /// Shown under the heading "Manager Override", so the grid column does not match the
        /// property name.
        /// </summary>
        [Display(Name = "Manager Override", Description = "Manager who made the approval")]
        public string VoidManager { get; set; }
    }
}
