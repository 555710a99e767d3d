using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.DataModels;
using AxisDataService.Interfaces.PaywareServices;

namespace AxisDataService.Implementation.PaywareServices
{
    [Export(typeof (IPaywareDataService)), PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PaywareDataService : DataServiceBase, IPaywareDataService
    {
        public IEnumerable<PaywareCustomerInfoModel> GetAllPaywareRequestInfo()
        {
            // ToList runs the query now, so callers get loaded records instead of a deferred
            // query.
            return GetBaseCustomerInfoModelQuery().ToList();
        }

        public PaywareCustomerInfoModel GetPaywareRequestInfoFromMembershipMemberRecurringID(int membershipMemberRecurringID)
        {
            // MerchantContractId is matched as text, so the ID is compared in its string form; for
            // example, 1042 matches only "1042". Returns null when nothing matches, and the first
            // match when several do.
            return GetBaseCustomerInfoModelQuery().Where(pci => pci.MerchantContractId == membershipMemberRecurringID.ToString()).FirstOrDefault();
        }
    }
}
