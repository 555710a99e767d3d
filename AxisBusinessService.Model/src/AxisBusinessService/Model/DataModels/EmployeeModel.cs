using System;

namespace AxisBusinessService.Model.DataModels
{
    /// <summary>
    /// Name, hire data and security level of an employee, as carried on sales orders, purchase
    /// orders and customer notes.
    /// </summary>
    public class EmployeeModel : BaseModel
    {
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string Title { get; set; }
        public DateTime DateOfHire { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public int SecurityLevel { get; set; }
        public string EmployeeNumber { get; set; }
    }
}
