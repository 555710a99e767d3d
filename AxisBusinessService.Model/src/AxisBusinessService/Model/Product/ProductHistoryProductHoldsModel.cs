/*
 * One row in a product's hold history. A single timestamp is split into date and time columns,
 * next to the quantity held, the customer's name and the employee.
 */
using AxisCommonModel.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Product
{
    public class ProductHistoryProductHoldsModel
    {
        [Display(AutoGenerateField = false)]
        public DateTime ProductHoldDate { get; set; }

        /// <summary>
        /// HoldDate and HoldTime both come from ProductHoldDate in the current culture's short
        /// formats. If no date was set, the DateTime default (MinValue) is shown. The
        /// ColumnGeneration values mark the date column for a Count, the time column with a Totals
        /// footer label, and Qty for a Sum.
        /// </summary>
        [Display(Name = "Date Created", Description = "Date Product Hold was Created")]
        [ColumnGeneration(AggregateType = "Count")]
        public string HoldDate => ProductHoldDate.ToShortDateString();

        [Display(Name = "Time Created", Description = "Time Product Hold was Created")]
        [ColumnGeneration(FooterText = "Totals")]
        public string HoldTime => ProductHoldDate.ToShortTimeString();

        [Display(Name = "Qty", Description = "Quantity")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int Qty { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Employee", Description = "Employee Who Completed the Transaction")]
        public string Employee { get; set; }
    }
}
