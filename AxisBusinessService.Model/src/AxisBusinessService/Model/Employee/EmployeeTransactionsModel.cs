/*
 * One row of a transaction listing tied to an employee, showing the customer's name and ID, the
 * tax flags, and the transaction timestamp split into separate date and time columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;

namespace AxisBusinessService.Model.Employee
{
  public class EmployeeTransactionsModel
  {
    [Display(Name = "Last Name", Description = "Customer's Last Name")]
    [ColumnGeneration(AggregateType = "Count")]
    public string LastName { get; set; }

    [Display(Name = "First Name", Description = "Customer's First Name")]
    public string FirstName { get; set; }

    [Display(Name = "Customer ID", Description = "Customer ID from the Customer Record")]
    public long? MemberCardId { get; set; }

    [Display(AutoGenerateField = false)]
    public DateTime TransactionDateTime { get; set; }

    [Display(Name = "Date Created", Description = "Date Created")]
    [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
    public DateTime TransactionDate
    {
      get { return TransactionDateTime; }
    }

    [Display(Name = "Time Created", Description = "Time Created")]
    [DisplayFormat(DataFormatString = "{0:t}")]
    public DateTime TransactionTime
    {
      // With the short time format, a value at 14:30 shows as 2:30 PM under en-US culture.
      get { return TransactionDateTime; }
    }
    
    [Display(Name = "Taxable", Description = "Taxable")]
    public bool Taxable { get; set; }

    [Display(Name = "Tax Exempt Category", Description = "Tax Exempt Category")]
    public string TaxExemptCategory { get; set; }
  }
}
