/*
 * Reads active customer deposits from the TALLARIO database and shapes them into list rows for
 * display. Both public GetDeposits overloads delegate to one private query. That query either
 * covers every customer or filters to one, joins the employee who last updated each deposit, and
 * returns a fully loaded list sorted newest first. The class is exported through MEF as a
 * non-shared part, so each import receives its own instance.
 */
namespace AxisBusinessService.Implementation.CustomerAdminServices
{
    #region Using Directives

    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using AxisBusinessService.Interfaces.CustomerAdminServices;
    using AxisBusinessService.Model.CustomerAdminModels;
    using AxisDataService.Interfaces.CustomerAdminService;
    using TALLARIO.DataLayer;

    #endregion
    
    [Export(typeof(ICustomerDepositsService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CustomerDepositsService: ICustomerDepositsService
    {
        /// <summary>
        /// Gets all the customers deposits
        /// </summary>
        /// <returns>List of DepositsListUIModels.</returns>
        public IEnumerable<DepositsListUIModel> GetDeposits()
        {
            // A null id turns off the customer filter in QueryDeposits, so active deposits of
            // every customer are returned.
            return this.QueryDeposits(null);
        }

        /// <summary>
        /// Gets the deposits.
        /// </summary>
        /// <param name="customerID">The customer identifier.</param>
        /// <returns>List of DepositsListUIModels.</returns>
        public IEnumerable<DepositsListUIModel> GetDeposits(long customerID)
        {
            // The long widens to long?, so only this customer's active deposits are returned.
            return this.QueryDeposits(customerID);
        }

        /// <summary>
        /// The active deposits, of one customer when an id is given, newest first, with the
        /// customer's and the employee's names.
        /// </summary>
        private IEnumerable<DepositsListUIModel> QueryDeposits(long? customerID)
        {
            // Each call opens and disposes its own context; the ToList below runs the query before
            // disposal, so callers get materialized rows rather than a deferred query.
            using (var context = new TALLARIOEntities())
            {
                // The join into employees followed by DefaultIfEmpty is a left outer join on
                // UpdateUserID, so a deposit whose updater has no Employees row is still listed,
                // with an empty EmployeeName.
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
