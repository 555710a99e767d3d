/*
 * Provides employee lookups for the business layer through MEF, with a new instance for each
 * import. A name is read by ID through the base class's unit of work while a data access handle is
 * open. The list is passed straight through from the injected employee data service.
 */
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.EmployeeServices;
using AxisDataService.Interfaces.EmployeeServices;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using UIModels;

namespace AxisBusinessService.Implementation.EmployeeServices
{
    [Export(typeof(IEmployeeBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class EmployeeBusinessService : BusinessServiceBase, IEmployeeBusinessService
    {
        private readonly IEmployeeDataService _employeeDataService;

        /// <summary>
        /// MEF calls this constructor and supplies the data service when it creates the part.
        /// </summary>
        [ImportingConstructor]
        public EmployeeBusinessService(IEmployeeDataService employeeDataService)
        {
            _employeeDataService = employeeDataService;
        }

        public string GetEmployeeName(int id)
        {
            using (ServiceDataAccessHandle)
            {
                // An unknown ID gives null here, so an empty name is returned.
                var e = DataServiceUnitOfWork.DataAccessService.GetById<TALLARIO.DataLayer.Employee>(id);
                if (e == null)
                    return string.Empty;
                // For example, first name "A" and last name "B" give "A B". A null part formats as
                // empty, so a missing first name gives " B".
                return string.Format("{0} {1}", e.FirstName, e.LastName);
            }
        }

        public IEnumerable<EmployeeUIModel> GetEmployeeList()
        {
            // Uses the imported data service directly, without a data access handle.
            return _employeeDataService.GetEmployeeList();
        }
    }
}
