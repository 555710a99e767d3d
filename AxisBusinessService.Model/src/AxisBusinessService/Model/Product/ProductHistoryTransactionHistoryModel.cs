/*
 * Holds one point-of-sale transaction row for a product history grid. TransactionDate is the
 * stored, hidden value, and the date and time columns are strings derived from it. Register,
 * transaction number and type identify the sale. Quantity is summed and price is
 * currency-formatted. Customer and employee names fill the remaining columns.
 */
using System;
using AxisCommonModel.Attributes;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Product
{
    public class ProductHistoryTransactionHistoryModel
    {
        #region Properties

        /// <summary>
        /// Hidden source for TransactionDateString and TransactionTime, each formatted with the
        /// current culture's short pattern.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime TransactionDate { get; set; }

        /// <summary>
        /// Counting this column yields the number of transactions shown.
        /// </summary>
        [Display(Name = "Date", Description = "Date of the Sale")]
        [ColumnGeneration(AggregateType = "Count")]
        public string TransactionDateString => TransactionDate.ToShortDateString();

        [Display(Name = "Time", Description = "Time of the Sale")]
        [ColumnGeneration(FooterText = "Totals")]
        public string TransactionTime => TransactionDate.ToShortTimeString();

        [Display(Name = "Register", Description = "Register Name (Logicial Machine Name)")]
        public string Register { get; set; }

        [Display(Name = "TRX #", Description = "Transaction Number")]
        public long TransactionNumber { get; set; }

        [Display(Name = "TRX Type", Description = "Transaction Type (i.e. Sale, Return, etc.)")]
        public string TransactionType { get; set; }

        /// <summary>
        /// Summed in the footer.
        /// </summary>
        [Display(Name = "Qty", Description = "Quantity")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int Qty { get; set; }

        /// <summary>
        /// Formatted as currency but carries no aggregate, so no price total appears in the footer.
        /// </summary>
        [Display(Name = "Sold Price", Description = "Price charged for the item")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal Price { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Employee", Description = "Employee Who Completed the Transaction")]
        public string Employee { get; set; }

        #endregion
    }
}
