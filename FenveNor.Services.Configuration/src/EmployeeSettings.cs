/*
 * Holds the current employee's id and name, shared across all instances through static fields.
 * ChangeEmployee stores the id, looks the employee up in the TALLARIO data context and copies the
 * names. Until it is first called, the id is 0 and the names are null.
 */
using System.ComponentModel.Composition;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using FenveNor.Services.Core.Logging;
using TALLARIO.DataLayer;

namespace FenveNor.Services.Configuration
{
    [Export(typeof(IEmployeeSettings))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class EmployeeSettings : IEmployeeSettings
    {
        /// <summary>
        /// Static, so changing the employee on one instance changes EmployeeId, FirstName and
        /// LastName for all.
        /// </summary>
        private static int _employeeId;

        private static string _firstName;

        private static string _lastName;

        private readonly ILoggingService _loggingService;

        public int EmployeeId => _employeeId;

        public string FirstName { get => _firstName; private set => _firstName = value; }

        public string LastName { get => _lastName; private set => _lastName = value; }

        /// <summary>
        /// Concat treats null as empty, so before any change or after a failed lookup this gives a
        /// single space.
        /// </summary>
        public string FullName => string.Concat(FirstName, " ", LastName);

        [ImportingConstructor]
        public EmployeeSettings(ILoggingService loggingService)
        {
            _loggingService = loggingService;
        }

        public void ChangeEmployee(int employeeId)
        {
            // Stored before the lookup, so EmployeeId keeps the requested id even when no employee
            // matches.
            _employeeId = employeeId;

            using (var db = new TALLARIOEntities())
            {
                var employee = db.Employees.FirstOrDefault(x => x.EmployeeID == employeeId);

                // An unknown id logs a warning and blanks both names, so the previous employee's
                // name does not stay alongside the new id.
                if (employee == null)
                {
                    _loggingService.WriteWarning($"Changing employee to a non-existing Id: {employeeId}");
                    FirstName = string.Empty;
                    LastName = string.Empty;
                    return;
                }

                FirstName = employee.FirstName;
                LastName = employee.LastName;
            }
        }
    }
}
