using System.Collections.Generic;
using AxisBusinessService.Model.CustomerAdminModels;

namespace AxisBusinessService.Interfaces.CustomerAdminServices
{
    /// <summary>
    /// The deposits customers left.
    /// </summary>
    public interface ICustomerDepositsService
    {
        /// <summary>
        /// Gets all the customers deposits
        /// </summary>
        IEnumerable<DepositsListUIModel> GetDeposits();

        /// <summary>
        /// Gets the deposits.
        /// </summary>
        IEnumerable<DepositsListUIModel> GetDeposits(long customerID);
    }
}
