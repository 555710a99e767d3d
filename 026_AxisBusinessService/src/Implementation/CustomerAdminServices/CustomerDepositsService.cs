namespace AxisBusinessService.Implementation.CustomerAdminServices
{
    #region Using Directives

    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using AxisBusinessService.Interfaces.CustomerAdminServices;
    using AxisBusinessService.Model.CustomerAdminModels;
    using AxisDataService.Interfaces.CustomerAdminService;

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
            // Passing null asks QueryDeposits for deposits across all customers rather than one,
            // so both overloads share a single query path.
            return this.QueryDeposits(null);
        }

        /// <summary>
        /// Gets the deposits.
        /// </summary>
        /// <param name="customerID">The customer identifier.</param>
        /// <returns>List of DepositsListUIModels.</returns>
        public IEnumerable<DepositsListUIModel> GetDeposits(long customerID)
        {
            // The id is passed through as a nullable filter; this overload differs from the
            // parameterless one only in narrowing to this customer.
            return this.QueryDeposits(customerID);
        }
    }
}
