using AxisDataService.Interfaces.CustomerAdminService;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.CustomerAdminServices
{
    /// <summary>
    /// Finds customers.
    /// </summary>
    public interface ICustomerRetrievalService
    {
        Customer GetCustomerById(long customerId);

        /// <summary>
        /// The customer matching the request, or null.
        /// </summary>
        Customer GetCustomerMatch(CustomerSearchRequest csr);
    }
}
