using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.DataModels;
using AxisDataService.Interfaces.PaywareServices;
using TALLARIO.DataLayer;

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

        /// <summary>
        /// One row per active recurring membership billing record of this company and store, in
        /// the shape sent to Payware: the customer is identified by ContractCustomerNumber and the
        /// contract by the MembershipMemberRecurringID. The account number is not stored here;
        /// the caller supplies the decrypted number. The query is not run here, so callers can
        /// filter it further.
        /// </summary>
        private IQueryable<PaywareCustomerInfoModel> GetBaseCustomerInfoModelQuery()
        {
            var companyId = CompanyId;
            var storeId = StoreId;
            return DataAccessService.NoTracking<MembershipMemberRecurring>()
                .Where(recurring => recurring.Active && recurring.CompanyID == companyId && recurring.StoreID == storeId)
                .Select(recurring => new PaywareCustomerInfoModel
                {
                    MerchantCustomerId = recurring.ContractCustomerNumber.ToString(),
                    CompanyName = recurring.Customer.CompanyName,
                    Salutation = recurring.Customer.Prefix,
                    FirstName = recurring.CustomerFirstName,
                    LastName = recurring.CustomerLastName,
                    MiddleInitial = recurring.CustomerMiddleInitial,
                    Address = recurring.CustomerAddr,
                    City = recurring.CustomerCity,
                    State = recurring.CustomerState,
                    Zip = recurring.CustomerZip,
                    PrimaryContact = recurring.CustomerFirstName + " " + recurring.CustomerLastName,
                    PrimaryPhone = recurring.Customer.CustomerXPhones
                        .Where(cp => cp.Phone.Active)
                        .OrderByDescending(cp => cp.Phone.PhonePreferred)
                        .Select(cp => cp.Phone.PhoneNumber)
                        .FirstOrDefault(),
                    EmailAddress = recurring.Customer.CustomerXEmails
                        .Where(ce => ce.Email.Active)
                        .OrderByDescending(ce => ce.Email.EmailPreferred)
                        .Select(ce => ce.Email.EmailAddr)
                        .FirstOrDefault(),
                    MerchantContractId = recurring.MembershipMemberRecurringID.ToString(),
                    // CustomerExpiration holds the month first and the two-digit year last.
                    PrimaryExpirationMonth = recurring.CustomerExpiration.Substring(0, 2),
                    PrimaryExpirationYear = recurring.CustomerExpiration.Substring(recurring.CustomerExpiration.Length - 2, 2)
                });
        }
    }
}
