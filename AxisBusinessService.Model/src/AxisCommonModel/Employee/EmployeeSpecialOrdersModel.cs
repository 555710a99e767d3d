/*
 * Plain data row for a customer special order, with captions, a Count aggregate tag on last name
 * and month/day/year formats for the two dates, all supplied by attributes.
 */
using AxisCommonModel.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace AxisCommonModel.Employee {
	public class EmployeeSpecialOrdersModel {
		[Display(Name = "Last Name",
			Description = "Customer's Last Name")]
		[ColumnGeneration(AggregateType = "Count")]
		public string LastName { get; set; }
		[Display(Name = "First Name",
			Description = "Customer's First Name")]
		public string FirstName { get; set; }
		/// <summary>
		/// Nullable customer ID that reads null when none was set.
		/// </summary>
		[Display(Name = "Customer ID",
			Description = "Customer ID from the Customer Record")]
		public long? MemberCardID { get; set; }
		[Display(Name = "Terms",
			Description = "Special Order Terms")]
		public string Terms { get; set; }
		[Display(Name = "Date Created",
			Description = "Date Special Order was Created")]
		[DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
		public DateTime SpecialOrderDate { get; set; }
		/// <summary>
		/// Nullable, unlike SpecialOrderDate, so an undelivered order holds null and the date
		/// format renders it as empty text.
		/// </summary>
		[Display(Name = "Date Delivered",
			Description = "Special Order Date Delivered")]
		[DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
		public DateTime? DateDelivered { get; set; }
		[Display(Name = "Notes",
			Description = "Special Order Notes")]
		public string Notes { get; set; }
	}
}
