/*
 * Looks up one employee's name by id, or returns every employee as a UI model for lists.
 */
using System.Collections.Generic;
using UIModels;

namespace AxisBusinessService.Interfaces.EmployeeServices
{
    /// <summary>
    /// The store's employees.
    /// </summary>
    public interface IEmployeeBusinessService
    {
        string GetEmployeeName(int id);

        IEnumerable<EmployeeUIModel> GetEmployeeList();
    }
}
