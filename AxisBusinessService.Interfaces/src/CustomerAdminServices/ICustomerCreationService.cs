using System.Collections.Generic;
using Axis.Shared.Models;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.CustomerAdminServices
{
    /// <summary>
    /// Creates customers.
    /// </summary>
    public interface ICustomerCreationService
    {
        /// <summary>
        /// Creates the customer with its address, phone and e-mail, and sends it to the other stores.
        /// </summary>
        Customer CreateCustomer(CustomerBusinessModel customer);

        void CreateCustomers(List<CustomerBusinessModel> customers, bool overrideDuplicates);
    }
}
