/*
 * One selectable employee row. The key stays hidden, while the number, name parts and active flag
 * are labelled for display.
 */
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Employee
{
  public class SelectEmployeeModel
  {
    [Display(AutoGenerateField = false)]
    public int EmployeeId { get; set; }

    [Display(Name = "Employee #", Description = "Employee Number")]
    [AxisCommonModel.Attributes.ColumnGeneration(AggregateType = "Count")]
    public string EmployeeNumber { get; set; }

    [Display(Name = "Last Name", Description = "Employee's Last Name")]
    public string LastName { get; set; }

    [Display(Name = "First Name", Description = "Employee's First Name")]
    public string FirstName { get; set; }

    [Display(Name = "Middle Name", Description = "Employee's Middle Name")]
    public string MiddleName { get; set; }
    
    [Display(Name = "Active", Description = "Active")]
    public bool Active { get; set; }
  }
}
