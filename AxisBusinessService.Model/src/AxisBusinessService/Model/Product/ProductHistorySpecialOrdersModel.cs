/*
 * Holds one special order row for a product history grid. The stored SpecialOrderDate is hidden
 * and drives the created date and time columns. The special order number is numeric (long) rather
 * than text. Notes get a wider column.
 */
using System;
using AxisCommonModel.Attributes;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Product
{
    public class ProductHistorySpecialOrdersModel
    {
        #region Properties

        /// <summary>
        /// Both OrderDate and OrderTime read from this value with current-culture short formats.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime SpecialOrderDate { get; set; }
        /// <summary>
        /// Counting this column gives the number of special orders listed.
        /// </summary>
        [Display(Name = "Date Created", Description = "Date Special Order was Created")]
        [ColumnGeneration(AggregateType = "Count")]
        public string OrderDate => SpecialOrderDate.ToShortDateString();

        [Display(Name = "Time Created", Description = "Time Special Order was Created")]
        [ColumnGeneration(FooterText = "Totals")]
        public string OrderTime => SpecialOrderDate.ToShortTimeString();

        [Display(Name = "Special Order #", Description = "Special Order #")]
        public long OrderNumber { get; set; }

        [Display(Name = "Vendor", Description = "Vendor Name")]
        public string Vendor { get; set; }

        /// <summary>
        /// Summed for the footer total.
        /// </summary>
        [Display(Name = "Qty", Description = "Quantity")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int Qty { get; set; }

        /// <summary>
        /// Width 400 gives free-text notes more room than the default columns.
        /// </summary>
        [Display(Name = "Notes", Description = "Special Order Notes")]
        [ColumnGeneration(Width = 400)]
        public string Notes { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Employee", Description = "Employee Who Completed the Transaction")]
        public string Employee { get; set; }

        #endregion
    }
}
