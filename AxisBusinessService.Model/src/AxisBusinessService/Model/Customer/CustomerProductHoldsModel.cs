/*
 * Holds one product hold row for a customer grid, with header text, a description and a date-only
 * display format for its columns.
 */
using AxisCommonModel.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Customer
{
    public class CustomerProductHoldsModel
    {
        [Display(Name = "UPC", Description = "Product UPC")]
        [ColumnGenerationAttribute(AggregateType = "Count")]
        public string Upc { get; set; }

        [Display(Name = "Item Description", Description = "Item Description")]
        public string Description { get; set; }

        [Display(Name = "Qty", Description = "Quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// The MM/dd/yyyy format shows only the date part, so any time of day stored in
        /// ProductHoldDate is kept but not displayed.
        /// </summary>
        [Display(Name = "Date Created", Description = "Date Product Hold was Created")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime ProductHoldDate { get; set; }

        [Display(Name = "Employee", Description = "Customer's First Name")]
        public string EmployeeName { get; set; }
    }
}
