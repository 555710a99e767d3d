/*
 * Read-only employee id and names, with ChangeEmployee as the one member taking input.
 */
namespace FenveNor.Services.Core.Configuration
{
    public interface IEmployeeSettings
    {
        int EmployeeId { get;  }
        string FirstName { get; }
        string LastName { get; }
        string FullName { get; }

        void ChangeEmployee(int employeeId);
    }
}
