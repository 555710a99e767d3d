using System.Collections.Generic;
using Axis.Shared.Models;
using AxisDataService.Interfaces.CustomerAdminService;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.CustomerAdminServices
{
    /// <summary>
    /// Finds customers.
    /// </summary>
    public interface ICustomerRetrievalService
    {
        /// <summary>
        /// The store's customers in the form the customer import takes them.
        /// </summary>
        IList<CustomerBusinessModel> GetAllCustomers();

        Customer GetCustomerById(long customerId);

        /// <summary>
        /// The customer matching the request, or null.
        /// </summary>
        Customer GetCustomerMatch(CustomerSearchRequest csr);

        /// <summary>
        /// Gets the keys of all customers for the import duplicate check.
        /// </summary>
        HashSet<string> GetCustomersForImportDuplicateCheck();

        /// <summary>
        /// Gets the customer by request.
        /// </summary>
        IList<Customer> GetCustomerByRequest(CustomerSearchRequest customerRequest);

        /// <summary>
        /// Gets the customer by request.
        /// </summary>
        IList<Customer> GetCustomerNameAddressByRequest(CustomerSearchRequest customerRequest, bool addressMatch = false);
    }
}
