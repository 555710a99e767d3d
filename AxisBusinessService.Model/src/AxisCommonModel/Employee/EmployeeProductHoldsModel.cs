/*
 * Plain data row describing a customer's product hold: who holds it, which UPC, how many and when
 * it was created. Attributes supply column captions, a Count aggregate tag on the last name and a
 * month/day/year format for the creation date.
 */
using AxisCommonModel.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace AxisCommonModel.Employee {
	public class EmployeeProductHoldsModel {
		[Display(Name = "Last Name",
			Description = "Customer's Last Name")]
		[ColumnGeneration(AggregateType = "Count")]
		public string LastName { get; set; }
		[Display(Name = "First Name",
			Description = "Customer's First Name")]
		public string FirstName { get; set; }
		/// <summary>
		/// Nullable, so the ID reads null when none was set.
		/// </summary>
		[Display(Name = "Customer ID",
			Description = "Customer ID from the Customer Record")]
		public long? MemberCardID { get; set; }
		[Display(Name = "UPC",
			Description = "Product UPC")]
		public string UPC { get; set; }
		[Display(Name = "Item Description",
			Description = "Item Description")]
		public string Description { get; set; }
		[Display(Name = "Qty",
			Description = "Quantity")]
		public int Quantity { get; set; }
		[Display(Name = "Date Created",
			Description = "Date Product Hold was Created")]
		[DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
		public DateTime ProductHoldDate { get; set; }
	}
}
