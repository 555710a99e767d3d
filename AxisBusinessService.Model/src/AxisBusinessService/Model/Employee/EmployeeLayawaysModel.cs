/*
 * One row of a layaway listing tied to an employee, with display labels for each column, dates
 * shown as month/day/year and the total shown as currency.
 */
namespace AxisBusinessService.Model.Employee
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using AxisCommonModel.Attributes;

  public class EmployeeLayawaysModel
  {
    [Display(Name = "Last Name", Description = "Customer's Last Name")]
    [ColumnGeneration(AggregateType = "Count")]
    public string LastName { get; set; }

    [Display(Name = "First Name", Description = "Customer's First Name")]
    public string FirstName { get; set; }

    [Display(Name = "Customer ID", Description = "Customer ID from the Customer Record")]
    public long? MemberCardId { get; set; }

    [Display(Name = "Layaway Title", Description = "Layaway Title")]
    public string Title { get; set; }

    [Display(Name = "Date Created", Description = "Date Layaway was Created")]
    [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
    public DateTime LayawayDate { get; set; }

    [Display(Name = "Date Delivered", Description = "Layaway Date Delivered")]
    [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
    public DateTime? DateDelivered { get; set; }
    
    [Display(Name = "Total", Description = "Layaway Total")]
    [DisplayFormat(DataFormatString = "{0:C}")]
    public decimal Total { get; set; }
  }
}
