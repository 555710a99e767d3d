/*
 * One row in a product's work-order history. It holds the creation and due timestamps, the
 * quantity, a description, the customer's name and the employee. The hidden DateTime fields feed
 * the visible date and time strings.
 */
using AxisCommonModel.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Product
{
    public class ProductHistoryWorkOrdersModel
    {
        /// <summary>
        /// Both dates are non-nullable, so an unset value shows as DateTime.MinValue in the derived
        /// columns.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime WorkOrderDate { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime WorkOrderDueDate { get; set; }

        [Display(Name = "Date Created", Description = "Date Work Order was Created")]
        [ColumnGeneration(AggregateType = "Count")]
        public string OrderDate => WorkOrderDate.ToShortDateString();

        /// <summary>
        /// OrderDate and OrderTime both come from WorkOrderDate, which gives a Count on the date
        /// column and a Totals footer label on the time column.
        /// </summary>
        [Display(Name = "Time Created", Description = "Time Work Order was Created")]
        [ColumnGeneration(FooterText = "Totals")]
        public string OrderTime => WorkOrderDate.ToShortTimeString();

        /// <summary>
        /// DateDue is already a string from ToShortDateString, so it follows the current culture's
        /// short date pattern. The MM/dd/yyyy format string is attached to that text rather than to
        /// a DateTime.
        /// </summary>
        [Display(Name = "Date Due", Description = "Work Order Date Due")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public string DateDue => WorkOrderDueDate.ToShortDateString();

        [Display(Name = "Qty", Description = "Quantity")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int Qty { get; set; }

        [Display(Name = "Work Order Description", Description = "Work Order Description")]
        [ColumnGeneration(Width = 400)]
        public string Description { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Employee", Description = "Employee Who Completed the Transaction")]
        public string Employee { get; set; }
    }
}
