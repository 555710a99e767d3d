/*
 * Serves employee data: names and lists for pickers, one employee by id, assignable roles, and the
 * transactions, layaways, special orders, holds and work orders tied to an employee. It also saves
 * the employee, the roles, the quick login and the contact records. The employee update and the
 * contact updates take a TALLARIOEntities context from the caller, so the caller chooses the
 * context they share. The role and quick login saves take only values and an employee id.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Employee;
using AxisCommonModel.Employee;
using TALLARIO.DataLayer;
using UIModels;

namespace AxisDataService.Interfaces.EmployeeServices
{
    /// <summary>
    /// Data service contract of EmployeeDataService: employee list/get/update, roles, quick login, addresses/emails/phones, employee's open orders.
    /// </summary>
    public interface IEmployeeDataService : IDataService, IDataServiceInitialize
    {
        string GetEmployeeNameByID(int employeeId);

        IEnumerable<EmployeeUIModel> GetEmployeeList();

        int GetWebEmployeeId();

        Employee GetEmployeeById(int id);

        ObservableCollection<SelectEmployeeModel> GetEmployees();

        /// <summary>
        /// Returns a dictionary that maps an int key to a name string.
        /// </summary>
        IDictionary<int, string> GetEmployeeNames();

        ObservableCollection<Role> GetAllAssignableRoles();

        ObservableCollection<Role> GetAllEmployeeAssignableRoles(int employeeId);

        ObservableCollection<EmployeeTransactionsModel> GetEmployeeTransactions(int employeeId);

        ObservableCollection<EmployeeLayawaysModel> GetEmployeeLayaways(int employeeId);

        ObservableCollection<EmployeeSpecialOrdersModel> GetEmployeeSpecialOrders(int employeeId);

        ObservableCollection<EmployeeProductHoldsModel> GetEmployeeProductHolds(int employeeId);

        ObservableCollection<EmployeeWorkOrdersModel> GetEmployeeWorkOrders(int employeeId);

        bool UpdateEmployee(TALLARIOEntities context, Employee employee);

        bool SaveEmployeeRoles(ObservableCollection<Role> roles, int employeeId);

        bool SaveQuickLogin(string quickLoginNumber, int employeeId);

        /// <summary>
        /// Each contact update takes the records to keep and a separate collection of deleted
        /// entries, so the caller passes removals explicitly.
        /// </summary>
        bool UpdateAddresses(TALLARIOEntities context, int employeeId, ObservableCollection<Address> addresses, ObservableCollection<Address> deletedAddresses);

        bool UpdatePhones(TALLARIOEntities context, int employeeId, ObservableCollection<Phone> phones, ObservableCollection<Phone> deletedPhones);

        bool UpdateEmails(TALLARIOEntities context, int employeeId, ObservableCollection<Email> emails, ObservableCollection<Email> deletedEmails);
    }
}
