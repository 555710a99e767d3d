using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Customer;
using TALLARIO.DataLayer;
using UIModels.Customer;

namespace AxisDataService.Interfaces.CustomerAdminService
{
    /// <summary>
    /// Data service contract of CustomerAdminDataService: customer search/get (id/GUID/anonymous), address/email/phone/URL by GUID, merge customers (re-points ~30 tables), holds, range party info, waiver force-resign, statement dates.
    /// </summary>
    public interface ICustomerAdminDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Gets all customers.
        /// </summary>
        /// <returns>IQueryable{Customer}.</returns>
        IQueryable<Customer> GetAllCustomers();

        IList<Customer> GetAllCustomersList();

        /// <summary>
        /// Gets the customer using Guid.
        /// </summary>
        /// <param name="customerKey"></param>
        /// <returns>Customer.</returns>
        Customer GetCustomerByGUID(Guid customerKey);

        /// <summary>
        /// Gets the Address using Guid.
        /// </summary>
        /// <param name="addressKey"></param>
        /// <returns>Address.</returns>
        Address GetAddressByGUID(Guid addressKey);

        /// <summary>
        /// Gets the Phone using Guid.
        /// </summary>
        /// <param name="phoneKey"></param>
        /// <returns>Phone.</returns>
        Phone GetPhoneByGUID(Guid phoneKey);

        /// <summary>
        /// Gets the Email using Guid.
        /// </summary>
        /// <param name="emailKey"></param>
        /// <returns>Email.</returns>
        Email GetEmailByGUID(Guid emailKey);

        /// <summary>
        /// Gets the URL using Guid.
        /// </summary>
        /// <param name="urlKey"></param>
        /// <returns>URL.</returns>
        URL GetURLByGUID(Guid urlKey);

        IQueryable<Customer> GetCustomerByRequest(CustomerSearchRequest customerRequest);

        /// <summary>
        /// When the external ID is positive and the source is not blank, only the external mapping
        /// decides the result. A miss yields an empty query with the same includes. The DOB,
        /// prefix, suffix and address filters are skipped on that path because it returns early.
        /// </summary>
        IQueryable<Customer> GetCustomerNameAddressByRequest(CustomerSearchRequest customerRequest, bool addressMatch = false);

        Customer GetCustomerById(long customerId);

        Customer GetAnonymousCustomer();

        ObservableCollection<CustomerProductHoldsModel> GetCustomerProductHolds(int customerId);

        void UpdateLastStatementDates(List<int> customerIDs);

        /// <summary>
        /// One house account statement per listed customer with a house account in this store:
        /// the account's charges and payments in [startDate, endDate] and its current balance.
        /// </summary>
        IEnumerable<UIModels.HouseAccountStatementUIModel> GetHouseAccountStatements(DateTime startDate, DateTime endDate, List<int> customerIDs);

        /// <summary>
        /// The store's active customers born on the date's month and day who have an e-mail.
        /// </summary>
        IEnumerable<AxisBusinessService.Model.Emails.CustomerBirthdayEmailModel> GetCustomersByBirthday(DateTime date);

        /// <summary>
        /// Returns party-control models for a customer. When rangePartyId is given, the lookup is
        /// by party and not by customer. A party detail counts only if it was updated after
        /// midnight today, both it and its party are active, and, in the customer lookup, the
        /// customer has not stopped on the range yet. The newest party wins on ties. Customers in
        /// registerCustomerIDs who are not already in the party are appended, and every model then
        /// shares one merged member list.
        /// </summary>
        IEnumerable<CustomerPartyControlModel> GetCustomerRangePartyInfo(int customerId, long? rangePartyId = null, List<int> registerCustomerIDs = null);

        bool HasLayawaysOrSpecialOrdersByCustomerId(long customerId);

        void SetRangeWaiverIsForceResign(int rangeWaiverId);

        void SetAllRangeWaiversIsForceResign();

        void SetAllRangeWaiversIsForceResignByCustomerID(int customerId);

        /// <summary>
        /// Guard to run before a merge. It throws, with the offending customer named in the
        /// message, if any selected customer has an active house account or a held ("H")
        /// transaction, or if more than one active recurring membership with a positive monthly
        /// amount exists across them. Otherwise it returns true, so true is the only value it can
        /// return.
        /// </summary>
        bool MergeCustomerValidation(IList<int> customerIds);

        /// <summary>
        /// Opens and disposes its own context, so this is the entry point when the caller has no
        /// context to share.
        /// </summary>
        int MergeCustomerTransactionsGetContext(int primaryCustomerId, IList<int> secondaryCustomers);

        /// <summary>
        /// Reassigns every row that points at a secondary customer to the primary, then deactivates
        /// the secondary customers and deletes their address, phone, email, URL and external-ID
        /// links. Nothing is written until the single SaveChanges at the end, so either every
        /// change lands or none do. The caller owns the context and must not have saved part of it
        /// already.
        /// </summary>
        int MergeCustomerTransactions(TALLARIOEntities context, int primaryCustomerId, IList<int> secondaryCustomers);
    }
}
