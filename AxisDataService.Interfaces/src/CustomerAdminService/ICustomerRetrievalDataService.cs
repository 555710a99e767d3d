using System.Collections.Generic;
using Axis.Shared.Models;
using AxisBaseDataService.Interfaces;

namespace AxisDataService.Interfaces.CustomerAdminService
{
    /// <summary>
    /// Reads customers in the form the customer import and export use.
    /// </summary>
    public interface ICustomerRetrievalDataService : IDataService, IDataServiceInitialize
    {
        IList<CustomerBusinessModel> GetAllCustomers();
    }
}
