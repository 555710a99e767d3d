/*
 * Holds one sales order row for a product history grid. The stored order timestamp and enum order
 * type stay hidden. Visible columns show short date and time strings derived from the timestamp
 * and a description text for the order type. Ordered and shipped quantities are summed, while the
 * date column counts the rows.
 */
using System;
using AxisBusinessService.Model.Enums;
using AxisCommonModel.Attributes;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Enums;

namespace AxisBusinessService.Model.Product
{
    public class ProductHistorySalesOrdersModel
    {
        #region Properties

        /// <summary>
        /// Hidden source for the OrderDate and OrderTime strings, both formatted with the current
        /// culture's short patterns.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime SalesOrderDate { get; set; }
        [Display(Name = "Order Date", Description = "Sales Order Date")]
        [ColumnGeneration(AggregateType = "Count")]
        public string OrderDate => SalesOrderDate.ToShortDateString();

        [Display(Name = "Order Time", Description = "Sales Order Time")]
        [ColumnGeneration(FooterText = "Totals")]
        public string OrderTime => SalesOrderDate.ToShortTimeString();

        [Display(Name = "Order #", Description = "Order Number")]
        public string OrderNumber { get; set; }

        /// <summary>
        /// Hidden enum value. The grid shows OrderTypeDescription instead.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public SalesOrderEnums.EnumSalesOrderType OrderType { get; set; }
        /// <summary>
        /// Text comes from EnumHelper.GetDescription applied to OrderType on every read, so
        /// changing OrderType changes the shown text.
        /// </summary>
        [Display(Name = "Order Type", Description = "Sales Order Type")]
        public string OrderTypeDescription => EnumHelper.GetDescription(OrderType);

        [Display(Name = "Qty Ordered", Description = "Quantity Ordered")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QtyOrdered { get; set; }

        /// <summary>
        /// Summed separately from QtyOrdered, so both totals appear side by side in the footer.
        /// </summary>
        [Display(Name = "Ship Qty", Description = "Ship Quantity")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QtyShipped { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Employee", Description = "Employee Who Completed the Transaction")]
        public string Employee { get; set; }

        #endregion
    }
}
