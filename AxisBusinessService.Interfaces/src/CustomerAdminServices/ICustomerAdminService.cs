/*
 * Declares customer administration over identification types, house account statements and their
 * last statement dates, adding or updating a customer from a data model, and merging or dismissing
 * duplicate customers.
 */
using System;
using System.Collections.Generic;
using Axis.Shared.Models;
using AxisBusinessService.Model.CustomerAdminModels;

namespace AxisBusinessService.Interfaces.CustomerAdminServices
{
    /// <summary>
    /// Customer administration: identification, house accounts, sync from other stores, merges.
    /// </summary>
    public interface ICustomerAdminService
    {
        List<TALLARIO.DataLayer.IdentificationType> GetAllIdentificationTypes();

        IEnumerable<UIModels.HouseAccountStatementUIModel> GetHouseAccountStatements(DateTime startDate, DateTime endDate, List<int> customerIDs);

        void UpdateLastStatementDates(List<int> customerIDs);

        int AddUpdateCustomer(ICustomerDataModel model);

        void MergeCustomers(CustomerMergeModel primaryCustomer, IList<CustomerMergeModel> duplicateCustomers);

        /// <summary>
        /// Both overloads mark customers as not duplicates: this one takes a primary merge model
        /// and a list, and the next takes a pair of customer ids.
        /// </summary>
        void NotDuplicateCustomers(CustomerMergeModel primaryCustomer, IList<CustomerMergeModel> notDuplicateCustomers);

        void NotDuplicateCustomers(int primaryCustomerId, int secondaryCustomerId);
    }
}
