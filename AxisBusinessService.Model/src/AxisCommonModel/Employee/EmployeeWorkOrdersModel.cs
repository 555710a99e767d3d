/*
 * Plain data row for a customer work order: customer name and ID, description, created and due
 * dates, and completion and delivery flags. Attributes supply captions, a Count aggregate tag on
 * last name and month/day/year date formats.
 */
using AxisCommonModel.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace AxisCommonModel.Employee {
	public class EmployeeWorkOrdersModel {
		[Display(Name = "Last Name",
			Description = "Customer's Last Name")]
		[ColumnGeneration(AggregateType = "Count")]
		public string LastName { get; set; }
		[Display(Name = "First Name",
			Description = "Customer's First Name")]
		public string FirstName { get; set; }
		[Display(Name = "Customer ID",
			Description = "Customer ID from the Customer Record")]
		public long? MemberCardID { get; set; }
		[Display(Name = "Description",
			Description = "Work Order Description")]
		public string Description { get; set; }
		[Display(Name = "Date Created",
			Description = "Date Work Order was Created")]
		[DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
		public DateTime WorkOrderDate { get; set; }
		/// <summary>
		/// Non-nullable, so an unset due date stays DateTime.MinValue rather than null.
		/// </summary>
		[Display(Name = "Date Due",
			Description = "Work Order Date Due")]
		[DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
		public DateTime DateDue { get; set; }
		/// <summary>
		/// Completed and Delivered are separate flags; nothing here ties one to the other.
		/// </summary>
		[Display(Name = "Completed",
			Description = "Work Order Completed")]
		public bool Completed { get; set; }
		[Display(Name = "Delivered",
			Description = "Work Order Delivered")]
		public bool Delivered { get; set; }
	}
}
