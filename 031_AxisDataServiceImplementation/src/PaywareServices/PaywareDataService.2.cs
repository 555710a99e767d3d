using System.Linq;
using AxisBusinessService.Model.DataModels;
using TALLARIO.DataLayer;

namespace AxisDataService.Implementation.PaywareServices
{
    public partial class PaywareDataService
    {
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
