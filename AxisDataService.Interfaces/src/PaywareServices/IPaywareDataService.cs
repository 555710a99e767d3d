/*
 * Declares two reads of recurring-payment customer info: the full set as a sequence, or the record
 * of one membership recurring id.
 */
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.DataModels;

namespace AxisDataService.Interfaces.PaywareServices
{
    /// <summary>
    /// Data service contract of PaywareDataService: recurring-payment customer info.
    /// </summary>
    public interface IPaywareDataService : IDataService, IDataServiceInitialize
    {
        IEnumerable<PaywareCustomerInfoModel> GetAllPaywareRequestInfo();

        /// <summary>
        /// Returns a single model, not a sequence, for the given recurring id.
        /// </summary>
        PaywareCustomerInfoModel GetPaywareRequestInfoFromMembershipMemberRecurringID(int membershipMemberRecurringID);
    }
}
