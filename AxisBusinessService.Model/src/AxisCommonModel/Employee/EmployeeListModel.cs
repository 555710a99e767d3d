/*
 * Carries one employee row for display, with column captions and descriptions supplied by
 * attributes and a Count aggregate tag on the employee number. Phone is the only property with
 * logic: it stores what it is given and reformats through PhoneParser on each read.
 */
using AxisCommonModel.Attributes;
using Axis.Shared.Common.Helpers;
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.Employee {
	public class EmployeeListModel {

		/// <summary>
		/// Holds the phone exactly as assigned; only the Phone getter passes it through
		/// PhoneParser.
		/// </summary>
		private string _phone;
		[Display(Name = "Employee #", Description = "Employee Number")]
		[ColumnGeneration(AggregateType = "Count")]
		public string EmployeeNumber { get; set; }
		[Display(Name = "Title",
			Description = "Employee Title")]
		public string Title { get; set; }
		[Display(Name = "Last Name",
			Description = "Employee's Last Name")]
		public string LastName { get; set; }
		[Display(Name = "First Name",
			Description = "Employee's First Name")]
		public string FirstName { get; set; }
		[Display(Name = "Middle Name",
			Description = "Employee's Middle Name")]
		public string MiddleName { get; set; }
		[Display(Name = "Address",
			Description = "Employee's Street Address")]
		public string Address { get; set; }
		[Display(Name = "City",
			Description = "Employee's City")]
		public string City { get; set; }
		[Display(Name = "State",
			Description = "Employee's State")]
		public string State { get; set; }
		[Display(Name = "Zip",
			Description = "Employee's Zipcode")]
		public string Zip { get; set; }
		[Display(Name = "Phone",
			Description = "Employee's Phone Number")]
		public string Phone
		{
			// Parsing runs on every read, so reading Phone twice calls the parser twice.
			get { return PhoneParser.Parse(_phone); }
			set { _phone = value; }
		}
		[Display(Name = "Email",
			Description = "Employee's Email")]
		public string Email { get; set; }
	}
}
