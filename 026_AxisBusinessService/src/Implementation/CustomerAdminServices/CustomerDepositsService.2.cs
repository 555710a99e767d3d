namespace AxisBusinessService.Implementation.CustomerAdminServices
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Linq;
    using AxisBusinessService.Model.CustomerAdminModels;
    using TALLARIO.DataLayer;

    #endregion

    public partial class CustomerDepositsService
    {
        /// <summary>
        /// The active deposits, of one customer when an id is given, newest first, with the
        /// customer's and the employee's names.
        /// </summary>
        private IEnumerable<DepositsListUIModel> QueryDeposits(long? customerID)
        {
            using (var context = new TALLARIOEntities())
            {
                return (from deposit in context.Deposits
                        where deposit.Active && (customerID == null || deposit.CustomerID == customerID)
                        join employee in context.Employees on deposit.UpdateUserID equals employee.EmployeeID into employees
                        from employee in employees.DefaultIfEmpty()
                        orderby deposit.UpdateDateTime descending
                        select new DepositsListUIModel
                        {
                            StoreID = deposit.StoreID,
                            UpdateDateTime = deposit.UpdateDateTime,
                            CustomerName = deposit.Customer.FirstName + " " + deposit.Customer.LastName,
                            Description = deposit.Description,
                            Amount = deposit.Amount,
                            EmployeeName = employee == null ? string.Empty : employee.FirstName + " " + employee.LastName,
                            TransactionID = deposit.TransactionID,
                            UpdateMachineName = deposit.UpdateMachineName
                        }).ToList();
            }
        }
    }
}
