/*
 * Customer administration service, exported through MEF as ICustomerAdminDataService, with every
 * query scoped by the CompanyId and StoreId it inherits. It looks up customers by sync key, search
 * request or external ID, and builds product-hold lists, birthday e-mail rows and house account
 * statements. It also assembles range-party views of customers with their sales totals,
 * reservations, rentals, open lanes and waivers, and it validates and carries out customer merges.
 * Methods that use DataAccessService mostly return deferred queries for the caller to run. Methods
 * that open their own TALLARIOEntities materialize their results before the context is disposed.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.Customer;
using AxisConstantLibrary;
using AxisDataService.Interfaces.CustomerAdminService;
using AxisDataService.Interfaces.RangeServices;
using AxisDataService.Interfaces.ReportServices;
using LinqKit;
using Microsoft.Practices.ServiceLocation;
using System.Data.Entity;
using UIModels.Customer;


#endregion

namespace AxisDataService.Implementation.CustomerAdmin
{
	#region

	#endregion

	/// <summary>
	/// NonShared makes MEF build a new instance for each import, so no instance state is shared
	/// between consumers.
	/// </summary>
	[Export(typeof (ICustomerAdminDataService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class CustomerAdminDataService : DataServiceBase, ICustomerAdminDataService
	{
		#region

		/// <summary>
		/// MEF supplies the report service. GetCustomerInfo later uses it to read per-customer
		/// transaction totals on the same context it was given.
		/// </summary>
		[ImportingConstructor]
		public CustomerAdminDataService(IReportDataService reportDataService)
		{
			ReportDataService = reportDataService;
		}

		protected IReportDataService ReportDataService { get; private set; }

		#endregion

		/// <summary>
		/// Gets all customers.
		/// </summary>
		/// <returns>IQueryable{Customer}.</returns>
		public IQueryable<Customer> GetAllCustomers()
		{
			// Returns a deferred query of active customers belonging to the current company and
			// store. Callers can compose further filters before it runs.
			return DataAccessService.All<Customer>().Where(t => t.CompanyID == CompanyId && t.StoreID == StoreId && t.Active);
		}


		/// <summary>
		/// Runs the scoped active-customer query at once and returns the rows as a list.
		/// </summary>
		public IList<Customer> GetAllCustomersList()
		{
			return GetAllCustomers().ToList();
		}

		/// <summary>
		/// Gets the customer using Guid.
		/// </summary>
		/// <param name="customerKey"></param>
		/// <returns>Customer.</returns>
		public Customer GetCustomerByGUID(Guid customerKey)
		{
			// Looks up by DataSyncKey with no company, store or Active filter. It yields null when
			// no row has the key.
			return (from c in DataAccessService.All<Customer>()
			                  where
			                      	c.DataSyncKey == customerKey
			                  select c).FirstOrDefault();
		}

		/// <summary>
		/// Gets the Address using Guid.
		/// </summary>
		/// <param name="addressKey"></param>
		/// <returns>Address.</returns>
		public Address GetAddressByGUID(Guid addressKey)
		{
			// Same sync-key lookup as for customers, applied to addresses: unscoped, unfiltered,
			// and null when the key is absent.
			return (from a in DataAccessService.All<Address>()
			                  where
			                      	a.DataSyncKey == addressKey
			                  select a).FirstOrDefault();
		}

		/// <summary>
		/// Gets the Phone using Guid.
		/// </summary>
		/// <param name="phoneKey"></param>
		/// <returns>Phone.</returns>
		public Phone GetPhoneByGUID(Guid phoneKey)
		{
			// Same sync-key lookup for phones, with null when no phone has the key.
			return (from a in DataAccessService.All<Phone>()
			                where
			                    	a.DataSyncKey == phoneKey
			                select a).FirstOrDefault();
		}

		/// <summary>
		/// Gets the Email using Guid.
		/// </summary>
		/// <param name="emailKey"></param>
		/// <returns>Email.</returns>
		public Email GetEmailByGUID(Guid emailKey)
		{
			// Same sync-key lookup for e-mail rows, with null when none matches.
			return (from c in DataAccessService.All<Email>()
			                where
			                    	c.DataSyncKey == emailKey
			                select c).FirstOrDefault();
		}

		/// <summary>
		/// Gets the URL using Guid.
		/// </summary>
		/// <param name="urlKey"></param>
		/// <returns>URL.</returns>
		public URL GetURLByGUID(Guid urlKey)
		{
			// Same sync-key lookup for URL rows, with null when none matches.
			return (from c in DataAccessService.All<URL>()
			              where
			                  	c.DataSyncKey == urlKey
			              select c).FirstOrDefault();
		}

        public IQueryable<Customer> GetCustomerByRequest(CustomerSearchRequest customerRequest)
        {
            // Phone is normalized by stripping dashes and spaces, so it must not be null because
            // Replace is called on it directly. An empty phone skips the phone path.
            var phone = customerRequest.Phone.Replace("-", "").Replace(" ", "");
            IQueryable<Customer> bucket = null;

            if (!string.IsNullOrEmpty(phone))
            {
                // This is a prefix match on normalized numbers. A request of "555-12" becomes
                // "55512" and matches a stored "555-123-4567", which normalizes to "5551234567".
                // Distinct keeps a customer with several matching phones from appearing more than
                // once.
                bucket = (from cxp in DataAccessService.NoTracking<CustomerXPhone>().Where(
                    cxp => cxp.Phone.PhoneNumber.Replace("-", "").Replace(" ", "").StartsWith(phone) && cxp.CompanyID == CompanyId && cxp.StoreID == StoreId && cxp.Phone.Active)
                          select cxp.Customer).Distinct();
            }

			// The fallback runs only when no phone was given. If a phone was given but matched
			// nothing, bucket is already a query that yields no rows, and the result stays empty.
			if(bucket == null) bucket = (from t in DataAccessService.NoTracking<Customer>().Where(t => t.CompanyID == CompanyId && t.StoreID == StoreId && t.Active) select t);

            if (!string.IsNullOrEmpty(customerRequest.LastName))
            {
                // Name filters need an exact match after trimming. Case is ignored by lowering
                // both sides in the query.
                bucket = bucket.Where(c => c.LastName.Trim().ToLower() == customerRequest.LastName.Trim().ToLower());
            }
            // Each name filter narrows the query before it, so every name supplied must match. A
            // null or empty name adds no condition.
            if (!string.IsNullOrEmpty(customerRequest.FirstName))
            {
                bucket = bucket.Where(c => c.FirstName.Trim().ToLower() == customerRequest.FirstName.Trim().ToLower());
            }

            if (!string.IsNullOrEmpty(customerRequest.MiddleName))
            {
                bucket = bucket.Where(c => c.MiddleName.Trim().ToLower() == customerRequest.MiddleName.Trim().ToLower());
            }

            // The query is still deferred and untracked, so the caller decides when it runs and
            // any edits to the returned entities are not tracked.
            return bucket;
        }

        /// <summary>
        /// Chooses between an external-ID match and a name match. The external path applies only
        /// when both ExternalCustomerID and ExternalSource are present, the ID is above zero and
        /// the source is not blank. Every other case falls through to a trimmed first- and
        /// last-name match.
        /// </summary>
        public IQueryable<Customer> GetCustomerNameAddressByRequest(CustomerSearchRequest customerRequest, bool addressMatch = false)
        {
	        IQueryable<Customer> retVal;

	        if (customerRequest.ExternalCustomerID.HasValue && customerRequest.ExternalSource != null)
	        {
		        if (customerRequest.ExternalCustomerID > 0 && customerRequest.ExternalCustomerID.HasValue)
		        {
			        if (customerRequest.ExternalSource.Trim() != string.Empty)
			        {
				        // Matching needs both the ID and the source string. The list is
				        // materialized so it can be tested and read without running a second
				        // query.
				        var externalCustomerMatches = DataAccessService.NoTracking<ExternalCustomer>().Where(cx => cx.ExternalCustomerID == customerRequest.ExternalCustomerID && cx.ExternalSource == customerRequest.ExternalSource).ToList();
				        if (externalCustomerMatches.Any())
				        {
					        /* if we find a match we don't need to look any deeper: the externalcustomerid is
							unique, as is (externalid, source) */
					        var customerIdFromExternalIdMatch = externalCustomerMatches.FirstOrDefault().CustomerID;
					        // Takes the first match's CustomerID and returns it at once with its
					        // external IDs, addresses, phones and e-mails eager-loaded. Because it
					        // returns here, the date-of-birth, prefix, suffix and address filters
					        // below are never applied to an external-ID match.
					        retVal = DataAccessService.NoTracking<Customer>()
						        .Include(c => c.ExternalCustomers)
						        .Include(c => c.CustomerXAddresses.Select(cx => cx.Address))
						        .Include(c => c.CustomerXPhones.Select(cx => cx.Phone))
						        .Include(c => c.CustomerXEmails.Select(cx => cx.Email))
								.Where(t => t.Active && t.CustomerID == customerIdFromExternalIdMatch);
					        return retVal;
				        }
				        else
				        {
					        // No external record matched, so the method returns a query whose
					        // condition is always false. It keeps the same includes and return
					        // type, and the caller gets an empty sequence rather than a fallback
					        // to name search.
					        retVal = DataAccessService.NoTracking<Customer>()
						        .Include(c => c.ExternalCustomers)
						        .Include(c => c.CustomerXAddresses.Select(cx => cx.Address))
						        .Include(c => c.CustomerXPhones.Select(cx => cx.Phone))
						        .Include(c => c.CustomerXEmails.Select(cx => cx.Email))
								.Where(t => t.Active && false);
					        return retVal;
				        }
			        }
			        else
			        {
				        // A blank or whitespace-only source drops to the name match, even when the
				        // ID is valid.
				        retVal = DataAccessService.NoTracking<Customer>()
					        .Include(c => c.ExternalCustomers)
					        .Include(c => c.CustomerXAddresses.Select(cx => cx.Address))
					        .Include(c => c.CustomerXPhones.Select(cx => cx.Phone))
					        .Include(c => c.CustomerXEmails.Select(cx => cx.Email))
							.Where(t => t.Active && t.LastName.Trim() == customerRequest.LastName.Trim() && t.FirstName.Trim() == customerRequest.FirstName.Trim());
			        }
		        }
		        else
		        {
			        retVal = DataAccessService.NoTracking<Customer>()
				        .Include(c => c.ExternalCustomers)
				        .Include(c => c.CustomerXAddresses.Select(cx => cx.Address))
				        .Include(c => c.CustomerXPhones.Select(cx => cx.Phone))
				        .Include(c => c.CustomerXEmails.Select(cx => cx.Email))
						.Where(t => t.Active && t.LastName.Trim() == customerRequest.LastName.Trim() && t.FirstName.Trim() == customerRequest.FirstName.Trim());
		        }
	        }
	        else
	        {
		        // Names are compared after trimming both sides, without the lowering used in
		        // GetCustomerByRequest. No company or store condition is applied on this path.
		        retVal = DataAccessService.NoTracking<Customer>()
			        .Include(c => c.ExternalCustomers)
			        .Include(c => c.CustomerXAddresses.Select(cx => cx.Address))
			        .Include(c => c.CustomerXPhones.Select(cx => cx.Phone))
			        .Include(c => c.CustomerXEmails.Select(cx => cx.Email))
					.Where(t => t.Active && t.LastName.Trim() == customerRequest.LastName.Trim() && t.FirstName.Trim() == customerRequest.FirstName.Trim());
	        }
	        // Each optional field that is not null narrows the name match by exact equality. A
	        // null field leaves the query unchanged.
	        if (customerRequest.DateOfBirth != null)
	        {
		        retVal = retVal.Where(dob => dob.DateOfBirth == customerRequest.DateOfBirth);
	        }

	        if (customerRequest.Suffix != null)
	        {
		        retVal = retVal.Where(s => s.Suffix == customerRequest.Suffix);
	        }
	        if (customerRequest.Prefix != null)
	        {
		        retVal = retVal.Where(p => p.Prefix == customerRequest.Prefix);
	        }
	        // Requires at least one active linked address whose trimmed Address1 and city equal
	        // the request's and whose state and zip are exactly equal. For example, " 12 Main St"
	        // and "12 Main St" match after trimming, but zip "12345" does not match "12345-0001".
	        if (addressMatch == true)
	        {
		        retVal =
			        retVal.Where(
				        c =>
					        c.CustomerXAddresses.Any(
						        e =>
						        e.Address.Address1.Trim() == customerRequest.Address1.Trim() &&
						        e.Address.AddressCity.Trim() == customerRequest.City.Trim() &&
						        e.Address.AddressState == customerRequest.State && e.Address.AddressZip == customerRequest.Zip && e.Address.Active));
	        }
	        return retVal;
        }
		public Customer GetCustomerById(long customerId)
		{
			// Fetches by primary key through DataAccessService, without the company, store or
			// Active conditions used by the other lookups.
			return  DataAccessService.GetById<Customer>(customerId);
		}

		public Customer GetAnonymousCustomer()
		{
			// The anonymous customer is recognized by last name "Anonymous" together with a birth
			// date of DateTime.MaxValue.Date, among active customers of this company and store. It
			// yields null if no such row exists.
			return (from c in DataAccessService.NoTracking<Customer>()
					where c.LastName == "Anonymous" && c.DateOfBirth == DateTime.MaxValue.Date && c.Active && c.CompanyID == CompanyId && c.StoreID == StoreId
					select c).FirstOrDefault();
		}

		public ObservableCollection<CustomerProductHoldsModel> GetCustomerProductHolds(int customerId)
		{
			using (var svc = new TALLARIOEntities())
			{
				// Rows are materialized with ToList and then sorted newest hold first in memory,
				// all before the context is disposed. The employee name is the trimmed first and
				// last names joined by one space.
				return new ObservableCollection<CustomerProductHoldsModel>((from ph in svc.ProductHolds.Include("Customer").Include("Product")
																			where ph.CustomerID == customerId && ph.CompanyID == CompanyId && ph.StoreID == StoreId && ph.Active
																			select new CustomerProductHoldsModel
																			{
																				Upc = ph.Product.ProductUPC,
																				Description = ph.Product.ProductDescription,
																				Quantity = ph.Quantity,
																				ProductHoldDate = ph.ProductHoldDate,
																				EmployeeName = ph.Employee.FirstName.Trim() + " " + ph.Employee.LastName.Trim()
																			}).ToList().OrderByDescending(wo => wo.ProductHoldDate));
			}
		}

		/// <summary>
		/// The active customers of the store born on the date's month and day, whatever the year,
		/// with their preferred e-mail; customers without an e-mail are left out.
		/// </summary>
		public IEnumerable<AxisBusinessService.Model.Emails.CustomerBirthdayEmailModel> GetCustomersByBirthday(DateTime date)
		{
			using (var svc = new TALLARIOEntities())
			{
				// The company name is read once and copied into every row. It is null if the
				// company row is missing.
				var companyName = svc.Companies.Where(c => c.CompanyID == CompanyId).Select(c => c.CompanyName).FirstOrDefault();
				// The database filters by month and day only, so a date with Month 3 and Day 15
				// matches customers born on the 15th of March in any year. Customers without a
				// birth date are excluded. The PreferredEmail filter and the projection run in
				// memory after ToList, over the e-mail links the Include loaded.
				return svc.Customers
					.Include(c => c.CustomerXEmails.Select(cx => cx.Email))
					.Where(c => c.Active && c.CompanyID == CompanyId && c.StoreID == StoreId && c.DateOfBirth.HasValue
								&& c.DateOfBirth.Value.Month == date.Month && c.DateOfBirth.Value.Day == date.Day)
					.ToList()
					.Where(c => c.PreferredEmail != null)
					.Select(c => new AxisBusinessService.Model.Emails.CustomerBirthdayEmailModel
					{
						CompanyName = companyName,
						CustomerFirstName = c.FirstName,
						CustomerLastName = c.LastName,
						CustomerBirthDay = c.DateOfBirth.Value,
						CustomerID = c.CustomerID,
						PreferredEmail = c.PreferredEmail.EmailAddr
					})
					.ToList();
			}
		}

		/// <summary>
		/// Stamps the local current time on every account of the listed customers, with no company,
		/// store or Active condition. An empty list loads no accounts and saves nothing.
		/// </summary>
		public void UpdateLastStatementDates(List<int> customerIDs)
		{
			using (var svc = new TALLARIOEntities())
			{
				// Each matching account is loaded and tracked, so a single SaveChanges writes all
				// the new dates together.
				foreach (var acct in svc.Accounts.Where(x => customerIDs.Contains(x.CustomerID)))
				{
					acct.LastStatementDate = DateTime.Now;
				}

				svc.SaveChanges();
			}
		}

		/// <summary>
		/// One statement per active house account of the listed customers in this store: the
		/// customer and store blocks, the account's current balance, its charges on active
		/// transactions and its active payments not marked returned, both dated within [startDate,
		/// endDate], each with the payment type names of its transaction. A negative charge is a
		/// return.
		/// </summary>
		public IEnumerable<UIModels.HouseAccountStatementUIModel> GetHouseAccountStatements(DateTime startDate, DateTime endDate, List<int> customerIDs)
		{
			using (var svc = new TALLARIOEntities())
			{
				// Loads the store with its company, addresses and phones for the header block. If
				// no store row matches, store is null and every store field in the statements
				// comes out null through the ?. operators.
				var store = svc.CompanyStores
					.Include(s => s.Company)
					.Include("CompanyStoreXAddresses.Address")
					.Include("CompanyStoreXPhones.Phone")
					.FirstOrDefault(s => s.CompanyID == CompanyId && s.CompanyStoreID == StoreId);
				var storeAddress = store?.PreferredAddress;

				// Only active accounts in this company and store are kept. Their IDs drive the two
				// batch queries below, so charges and payments for all accounts come back in two
				// round trips.
				var accounts = svc.Accounts
					.Include("Customer.CustomerXAddresses.Address")
					.Include("Customer.CustomerXPhones.Phone")
					.Include("Customer.CustomerXEmails.Email")
					.Where(a => customerIDs.Contains(a.CustomerID) && a.CompanyID == CompanyId && a.StoreID == StoreId && a.Active)
					.ToList();
				var accountIDs = accounts.Select(a => a.AccountID).ToList();

				// The date range is inclusive at both ends. A charge counts only if both the
				// charge and its transaction are active. Payment type names are split by source:
				// details with no user-defined type ID give built-in type names, and the rest give
				// user-defined names.
				var charges = svc.AccountCharges
					.Where(c => accountIDs.Contains(c.AccountID) && c.Active && c.Transaction.Active
								&& c.Transaction.TransTimeStamp >= startDate && c.Transaction.TransTimeStamp <= endDate)
					.Select(c => new
					{
						c.AccountID,
						c.TransactionID,
						Total = c.ChargeAmount,
						Date = c.Transaction.TransTimeStamp,
						PmtTypes = c.Transaction.TransactionPaymentDetails.Where(p => p.Active && p.PaymentTypeUserDefinedID == null).Select(p => p.PaymentType.PmntType),
						UsrDfPmtTypes = c.Transaction.TransactionPaymentDetails.Where(p => p.Active && p.PaymentTypeUserDefinedID != null).Select(p => p.PaymentTypeUserDefined.PmntType)
					})
					.ToList();

				// A payment counts when it is active, its IsReturned is null and its PaymentDate
				// falls in the inclusive range. Its TransactionID is taken from its first active
				// transaction detail. Its payment type names are collected across the transactions
				// of all its active details.
				var payments = svc.AccountPayments
					.Where(p => accountIDs.Contains(p.AccountID) && p.Active && p.IsReturned == null
								&& p.PaymentDate >= startDate && p.PaymentDate <= endDate)
					.Select(p => new
					{
						p.AccountID,
						TransactionID = p.TransactionDetails.Where(d => d.Active).Select(d => d.TransactionID).FirstOrDefault(),
						Total = p.PaymentAmount,
						Date = p.PaymentDate,
						PmtTypes = p.TransactionDetails.Where(d => d.Active).SelectMany(d => d.Transaction.TransactionPaymentDetails)
							.Where(tpd => tpd.Active && tpd.PaymentTypeUserDefinedID == null).Select(tpd => tpd.PaymentType.PmntType),
						UsrDfPmtTypes = p.TransactionDetails.Where(d => d.Active).SelectMany(d => d.Transaction.TransactionPaymentDetails)
							.Where(tpd => tpd.Active && tpd.PaymentTypeUserDefinedID != null).Select(tpd => tpd.PaymentTypeUserDefined.PmntType)
					})
					.ToList();

				// Statements are assembled in memory, one per account, so a customer with two
				// active accounts gets two statements. Charges and payments are matched to each
				// account by AccountID.
				return accounts.Select(account =>
				{
					var customer = account.Customer;
					var address = customer.PreferredAddress;
					// A null CurrentBalance becomes 0. A charge whose total is below zero is
					// labelled RETURN and any other is labelled NEW_SALE, so -25.00 gives RETURN
					// and 0 gives NEW_SALE. Every payment is labelled PAYMENT.
					return new UIModels.HouseAccountStatementUIModel
					{
						CustomerID = account.CustomerID,
						LastName = customer.LastName,
						FirstName = customer.FirstName,
						MiddleName = customer.MiddleName,
						Suffix = customer.Suffix,
						CustomerCompanyName = customer.CompanyName,
						PreferredEmail = customer.PreferredEmail?.EmailAddr,
						PreferredPhone = customer.PreferredPhone?.PhoneNumber,
						PreferredAddress1 = address?.Address1,
						PreferredAddress2 = address?.Address2,
						PreferredCity = address?.AddressCity,
						PreferredZip = address?.AddressZip,
						PreferredState = address?.AddressState,
						PreferredCounty = address?.AddressCounty,
						CurrentBalance = account.CurrentBalance ?? 0,
						CompanyName = store?.Company?.CompanyName,
						StoreName = store?.StoreName,
						StoreAddress1 = storeAddress?.Address1,
						StoreAddress2 = storeAddress?.Address2,
						StoreCity = storeAddress?.AddressCity,
						StoreState = storeAddress?.AddressState,
						StoreZip = storeAddress?.AddressZip,
						StorePreferredPhone = store?.PreferredPhone?.PhoneNumber,
						StartDate = startDate,
						EndDate = endDate,
						HouseAccountTransactionDetails = charges.Where(c => c.AccountID == account.AccountID)
							.Select(c => new UIModels.HouseAccountDetailModel
							{
								TransactionID = c.TransactionID,
								TransactionType = c.Total < 0 ? "RETURN" : "NEW_SALE",
								TransactionTotal = c.Total,
								TransactionDate = c.Date,
								PmtTypes = c.PmtTypes.ToList(),
								UsrDfPmtTypes = c.UsrDfPmtTypes.ToList()
							})
							.ToList(),
						HouseAccountPaymentDetails = payments.Where(p => p.AccountID == account.AccountID)
							.Select(p => new UIModels.HouseAccountDetailModel
							{
								TransactionID = p.TransactionID,
								TransactionType = "PAYMENT",
								TransactionTotal = p.Total,
								TransactionDate = p.Date,
								PmtTypes = p.PmtTypes.ToList(),
								UsrDfPmtTypes = p.UsrDfPmtTypes.ToList()
							})
							.ToList()
					};
				}).ToList();
			}
		}

		#region RangeParty CRUD

		public IEnumerable<CustomerPartyControlModel> GetCustomerRangePartyInfo(int customerId, long? rangePartyId = null, List<int> registerCustomerIDs = null)
		{
			using (var svc = new TALLARIOEntities())
			{
				// Picks the newest detail by RangePartyID among active details of active parties
				// updated after midnight today. With a party ID, it matches on that party. Without
				// one, it matches on the customer and also requires RangeStopTime to be null,
				// meaning the customer has not stopped.
				var rangePartyDetail =
					svc.RangePartyDetails
					.Include(x => x.RangeParty)
					.OrderByDescending(x => x.RangePartyID)
					.FirstOrDefault(
						x =>
							(rangePartyId == null ? (x.CustomerID == customerId) : (x.RangePartyID == rangePartyId))
							&& x.Active
							&& x.RangeParty.Active
							&& x.UpdateDateTime > DateTime.Today
							&& (rangePartyId != null ? x.Active : x.RangeStopTime == null));

				// if there is a rangepartyid but customer id is zero then replace customer id with the party leader id
				if (rangePartyId != null && customerId == 0)
				{
					// If no detail was found, customerId stays 0.
					customerId = rangePartyDetail?.CustomerID ?? 0;
				}

				// With a detail, every active member of its party is loaded and flagged as being
				// in a range party. Without one, only the given customer is loaded and flagged as
				// not in a party.
				var customerPartyControlModels = rangePartyDetail != null
					? GetCustomerInfo(svc, true, null, rangePartyDetail).ToList()
					: GetCustomerInfo(svc, false, new List<int> { customerId }).ToList();

				// When there are no register customers to add, the party or single-customer models
				// are returned as they are.
				if (registerCustomerIDs == null || !registerCustomerIDs.Any())
				{
					return customerPartyControlModels;
				}

				// This removes IDs from the caller's own list, so the argument is changed. For
				// example, party members {10, 11} and register IDs {11, 12} leave the list holding
				// {12}.
				foreach (var customer in customerPartyControlModels.SelectMany(pc => pc.CustomersInParty, (pc, cust) => new { pc, cust }).Where(a => registerCustomerIDs.Any(x => x == a.cust.CustomerID)).Select(a => a.cust).ToList())
				{
					//customer already found by rangeparty, indicated it has already been resolved
					registerCustomerIDs.Remove(customer.CustomerID);
				}

				if (!registerCustomerIDs.Any())
				{
					//all found by party, none left to match against
					return customerPartyControlModels;
				}

				// added customers are not asociated with the range party
				var members = GetCustomerInfo(svc, false, registerCustomerIDs);
				// Register customers who were not already in the party are loaded as non-party
				// models and appended to the list.
				customerPartyControlModels.AddRange(members);
				var currentPartyMemberIDs = new List<Customer>();
				// Unions every model's CustomersInParty into one list, with duplicates dropped by
				// Customer equality. For party {A, B} plus an added C, the result is {A, B, C}.
				var currentPartyMemberCustomerIDs = customerPartyControlModels.Aggregate(currentPartyMemberIDs, (current, person) => current.Union(person.CustomersInParty).ToList());

				foreach (var pp in customerPartyControlModels)
				{
					// Every model, whether a party member or an added register customer, is given
					// the same combined member list.
					pp.CustomersInParty = currentPartyMemberCustomerIDs;
				}
				return customerPartyControlModels;
			}
		}

		private IEnumerable<CustomerPartyControlModel> GetCustomerInfo(TALLARIOEntities context, bool isInRangeParty, IEnumerable<int> customerIDs = null, RangePartyDetail rangePartyDetail = null)
		{
			// The 1800-second timeout is set on the caller's context, so it also applies to every
			// later command the caller runs on that context.
			context.Database.CommandTimeout = 1800;
			DateTime midnight = DateTime.Now.Date;
			DateTime now = DateTime.Now;

			var retVal = new List<CustomerPartyControlModel>();

			var customers = new List<Customer>();

			// Without a party detail, the customers come from customerIDs, which this path needs
			// in order to filter.
			if (rangePartyDetail == null)
			{
				customers.AddRange(context.Customers
					.Include("CustomerXAddresses.Address")
					.Include("CustomerXPhones.Phone")
					.Include("CustomerXEmails.Email")
					.Include("MembershipMembers")
					.Include("MembershipStats")
					.Include("CustomerXURLs.URL")
					.Include("CustomerImages")
					.Include("RangeWaivers")
					.Include("Accounts")
					.Where(x => customerIDs.Any(y => y == x.CustomerID)).ToList());
			}
			else
			{
				// With a party detail, the customers are the members reached through that party's
				// active detail rows, loaded with the same related collections.
				customers.AddRange(context.RangePartyDetails.Where(x => x.RangePartyID == rangePartyDetail.RangePartyID && x.Active).Select(x => x.Customer).Include("CustomerXAddresses.Address").Include("CustomerXPhones.Phone").Include("CustomerXEmails.Email")
				.Include("CustomerXURLs.URL")
				.Include("MembershipMembers")
				.Include("MembershipStats")
				.Include("CustomerImages")
				.Include("Accounts")
				.Include("RangeWaivers").ToList());
			}

			// On the party path, IDs are taken from the loaded members so that the batch queries
			// below cover exactly those customers.
			if (customerIDs == null)
			{
				customerIDs = customers.Select(x => x.CustomerID).ToList();
			}

			// Transaction totals for all time up to now are fetched once for every customer. They
			// are then split per customer in the loop below.
			var BasicTransactionInformation = ReportDataService.GetBasicTransactionTotalsByCustomer(context, DateTime.MinValue, DateTime.Now, customerIDs).ToList();
			// This query stays deferred. It runs once for each customer at the
			// HasSuspendedTransactions assignment, looking for an active transaction with status
			// "H".
			var customerHLTransactions = from x in context.Transactions
										 where customerIDs.Any(y => y == x.CustomerID) &&
										 x.TransactionStatus == "H" && x.Active
										 select x;
			// Keeps active reservations that are either still in the future or unredeemed with an
			// amount paid. They are ordered by reservation time.
			var RangeLaneReservations = context.RangeLaneReservations
				.Include(x => x.WebDepositDetailTypes)
				.Where(x => customerIDs.Any(y => y == x.CustomerID) &&
				            x.Active && (x.RSVDTStamp > DateTime.Now ||
				                         (x.Redeemed == false && x.AmountPaid != null))).OrderBy(x => x.RSVDTStamp).ToList();
			// Firearm uses are sorted by descending ID, so Take(3) in the loop keeps the three
			// with the highest IDs.
			var RangeFirearmUses = context.RangeFirearmUses.Include(x => x.FirearmInventory)
				.Where(x => customerIDs.Any(y => y == x.CustomerID) &&
				            x.Active).OrderByDescending(x => x.RangeFirearmUseID).ToList();

			// The range service is resolved through the service locator rather than imported
			// through the constructor.
			var customerFirearmRentals = ServiceLocator.Current.GetInstance<IRangeDataService>()
				.GetRentalsFromCustomerList(customers).ToList();

			//1) get a complete list of active lanes
			// 2) in lieu of needing to determine if a lane is still active for a record, just remove the lane number from the list
			var activeLaneNumbers = context.RangeParties.Where(rp => rp.StartTime != null && rp.StartTime > midnight && rp.StartTime <= now && rp.StopTime == null && rp.Active).Select(x => x.LaneNumber).ToList();

			List<RangeLane> laneNumbers;
			// The result holds opened lanes that are not in use, in ascending lane order. With a
			// party, that party's own lane is excluded as well. The same list object is assigned
			// to every customer.
			if (rangePartyDetail != null)
			{
				var thisLaneNumber = rangePartyDetail.RangeParty.LaneNumber;
				laneNumbers = context.RangeLanes
				.Where(x => x.LaneOpened && activeLaneNumbers.All(ln => ln != x.LaneNumber) && x.LaneNumber != thisLaneNumber)
				.OrderBy(rl => rl.LaneNumber).ToList();
			}
			else
			{
				laneNumbers = context.RangeLanes
				.Where(x => x.LaneOpened && activeLaneNumbers.All(ln => ln != x.LaneNumber))
				.OrderBy(rl => rl.LaneNumber).ToList();
			}


			foreach (Customer customer in customers)
			{
				// Takes the first three of the customer's total rows, in the order the report
				// service returned them. Each becomes a new Transaction carrying only the ID,
				// customer, total and timestamp.
				var last3transactions = (from trans in BasicTransactionInformation.Where(x => x.CustomerID == customer.CustomerID).ToList().Take(3).ToList()
										 select new Transaction()
										 {
											 TransactionID = trans.TransactionID,
											 CustomerID = trans.CustomerID,
											 TotalSales = trans.TotalSales,
											 TransTimeStamp = trans.TransactionDate
										 }).ToList();
				// DefaultIfEmpty(0) gives a customer with no transaction rows a total of 0 rather
				// than an empty sum.
				customer.TotalSales = BasicTransactionInformation.Where(x => x.CustomerID == customer.CustomerID).Select(x => x.TotalSales).DefaultIfEmpty(0).Sum();
				// Reservations is a deferred filter over the already loaded list, and it is
				// re-evaluated each time it is enumerated.
				customer.Reservations = RangeLaneReservations.Where(x => x.CustomerID == customer.CustomerID);
				customer.LastThreeRentals = RangeFirearmUses.Where(x => x.CustomerID == customer.CustomerID).Take(3).ToList();
				customer.HasFirearmRentals = customerFirearmRentals.Any(x => x.CustomerID == customer.CustomerID);
				customer.RangeLanes = laneNumbers;
				customer.IsInRangeParty = isInRangeParty;
				customer.TotalTransactionCount =
				BasicTransactionInformation.Count(x => x.CustomerID == customer.CustomerID);
				customer.LastThreeTransactions = last3transactions;
				customer.HasSuspendedTransactions = customerHLTransactions.Any(x => x.CustomerID == customer.CustomerID);
				customer.RangeParty = rangePartyDetail?.RangeParty;
				// The waiver list and the four waiver flags are copied from the customer that
				// RefreshWaiverProperties returns back onto this customer.
				var refreshedCustomer = ServiceLocator.Current.GetInstance<IRangeDataService>().RefreshWaiverProperties(customer);
				customer.RangeWaivers = refreshedCustomer.RangeWaivers;
				customer.IsElectronicWaiverSigned = refreshedCustomer.IsElectronicWaiverSigned;
				customer.IsPaperWaiverSigned = refreshedCustomer.IsPaperWaiverSigned;
				customer.IsSmartwaiverSigned = refreshedCustomer.IsSmartwaiverSigned;
				customer.IsSmartwaiverExpired = refreshedCustomer.IsSmartwaiverExpired;
				// Every model shares the same customers list as CustomersInParty. For a non-party
				// call, that list is simply the requested customers.
				retVal.Add(new CustomerPartyControlModel { customer = customer, CustomersInParty = customers });
			}

			return retVal;
		}

		public bool HasLayawaysOrSpecialOrdersByCustomerId(long customerId)
		{
			using (var svc = new TALLARIOEntities())
			{
				// Returns true when the customer has any active layaway, special order or work
				// order that is not completed. An unknown ID gives false.
				return svc.Customers.Any(c => c.CustomerID == customerId &&
					(c.Layaways.Count(l => l.LayawayCompleted == false && l.Active == true) > 0 ||
					c.SpecialOrders.Count(so => so.Completed == false && so.Active == true) > 0 ||
					c.WorkOrders.Count(wo => wo.WorkOrderCompleted == false && wo.Active == true) > 0));
			}
		}

		public void SetRangeWaiverIsForceResign(int rangeWaiverId)
		{
			using (var svc = new TALLARIOEntities())
			{
				// An unknown waiver ID returns without saving anything.
				var waiver = svc.RangeWaivers.FirstOrDefault(x => x.RangeWaiverID == rangeWaiverId);
				if (waiver == null)
					return;

				waiver.IsForceResign = true;
				svc.SaveChanges();
			}
		}

		public void SetAllRangeWaiversIsForceResign()
		{
			using (var svc = new TALLARIOEntities())
			{
				// Applies to active waivers not yet flagged, across all customers, with no company
				// or store condition. ForEach enumerates the query, so the waivers are loaded and
				// tracked before the single save.
				svc.RangeWaivers.Where(x => x.IsForceResign == false && x.Active == true).ForEach(x =>
				{
					x.IsForceResign = true;
				});

				svc.SaveChanges();
			}
		}

        public void SetAllRangeWaiversIsForceResignByCustomerID(int customerId)
        {
            using (var svc = new TALLARIOEntities())
            {
                // Same flagging as the method above, restricted to one customer's active,
                // unflagged waivers.
                svc.RangeWaivers.Where(x => x.IsForceResign == false && x.Active == true && x.CustomerID == customerId).ForEach(x =>
                {
                    x.IsForceResign = true;
                });

                svc.SaveChanges();
            }
        }

	    /// <summary>
	    /// Checks run in order, and the first failure throws an Exception. First, any active house
	    /// account among the customers fails the check. Second, any active held ("H") transaction
	    /// fails it. Third, more than one active membership row with a recurring amount above zero
	    /// fails it. The method never returns false.
	    /// </summary>
	    public bool MergeCustomerValidation(IList<int> customerIds)
	    {
		    using (var db = new TALLARIOEntities())
		    {
		        var houseAccountsForCustomers = db.Accounts.Where(c => c.Active == true && customerIds.Contains(c.CustomerID));
		        var suspendedTransactionsForCustomers = db.Transactions.Where(c => c.TransactionStatus == "H" && c.Active == true && customerIds.Contains(c.CustomerID));
		        var customerMembershipMembers = from c in db.MembershipMembers 
                                                    where c.Active == true && c.Membership.RecurringMonthlyAmount > 0m && 
                                                    customerIds.Contains(c.CustomerID) 
                                                    select c; 

				// One customer holding a house account is enough to block the whole merge. The
				// message names that customer's last name, ID and sync key.
				var houseAccount = houseAccountsForCustomers.FirstOrDefault();
				if (houseAccount != null)
				{
					var houseAccountCustomer = db.Customers.FirstOrDefault(c => c.CustomerID == houseAccount.CustomerID);
					throw new Exception($"Cannot merge customers with House account - lastname: {houseAccountCustomer.LastName}, customerid: {houseAccountCustomer.CustomerID}, datasynckey: {houseAccountCustomer.DataSyncKey}");
				}
				var suspendedTransaction = suspendedTransactionsForCustomers.FirstOrDefault();
				if (suspendedTransaction != null)
				{
					var suspendedTransactionsCustomer = db.Customers.FirstOrDefault(c => c.CustomerID == suspendedTransaction.CustomerID);
					throw new Exception($"Cannot merge customers with suspended transaction - lastname: {suspendedTransactionsCustomer.LastName}, customerid: {suspendedTransactionsCustomer.CustomerID}, datasynckey: {suspendedTransactionsCustomer.DataSyncKey}");
				}
                var membershipMembers = customerMembershipMembers.ToList();
                // The two customers named are the first and last rows in unspecified query order.
                // They can be the same customer when one customer holds two recurring memberships.
                if (membershipMembers.Count > 1)
                {
                    var firstCustomerId = membershipMembers.First().CustomerID;
                    var secondCustomerId = membershipMembers.Last().CustomerID;
                    var firstCustomer = db.Customers.First(c => c.CustomerID == firstCustomerId);
                    var secondCustomer = db.Customers.First(c => c.CustomerID == secondCustomerId);
                    throw new Exception($"Cannot merge customers with multiple recurring memberships - first lastname: {firstCustomer.LastName}, first customerid: {firstCustomer.CustomerID}, first datasynckey: {firstCustomer.DataSyncKey},  second lastname: {secondCustomer.LastName}, second customerid: {secondCustomer.CustomerID}, second datasynckey: {secondCustomer.DataSyncKey}");
                }
            }

			return true;
		}

		public int MergeCustomerTransactionsGetContext(int primaryCustomerId, IList<int> secondaryCustomers)
	    {
		    // Opens its own context, and disposes it once the merge has saved. The result is
		    // SaveChanges' count of written entries.
		    using (var context = new TALLARIOEntities())
		    {
				return MergeCustomerTransactions(context, primaryCustomerId, secondaryCustomers);
		    }
	    }

		/// <summary>
		/// Reassigns the secondary customers' rows in many tables to the primary, deactivates their
		/// images and customer rows, and deletes their contact and external-ID links. Nothing is
		/// written until the single SaveChanges at the end. No Active, company or store condition
		/// is applied, so inactive rows move too.
		/// </summary>
		public int MergeCustomerTransactions(TALLARIOEntities context, int primaryCustomerId, IList<int> secondaryCustomers)
		{
			var accounts = context.Accounts.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in accounts)
			{
				item.CustomerID = primaryCustomerId;
			}
			// For nullable customer columns, "?? -1" turns null into -1, so rows with no customer
			// match only if -1 is in the list.
			var consignments = context.Consignments.Where(x => secondaryCustomers.Contains(x.CustomerID ?? -1));
			foreach (var item in consignments)
			{
				item.CustomerID = primaryCustomerId;
			}
			var membershipRecurringPayments = context.MembershipRecurringPayments.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in membershipRecurringPayments)
			{
				item.CustomerID = primaryCustomerId;
			}
			var deposits = context.Deposits.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in deposits)
			{
				item.CustomerID = primaryCustomerId;
			}


			var firearmTransactions = context.FirearmTransactions.Where(x => secondaryCustomers.Contains(x.CustomerID ?? -1));
			foreach (var item in firearmTransactions)
			{
				item.CustomerID = primaryCustomerId;
			}
			var form3310 = context.Form3310.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in form3310)
			{
				item.CustomerID = primaryCustomerId;
			}
			var gunsmithFirearmInventoryCust = context.GunsmithFirearmInventories.Where(x => secondaryCustomers.Contains(x.CustomerID ?? -1));
			foreach (var item in gunsmithFirearmInventoryCust)
			{
				item.CustomerID = primaryCustomerId;
			}
			// Gunsmith inventory has two customer columns, and each is reassigned on its own. A
			// row pointing at secondary customers in both columns is updated twice.
			var gunsmithFirearmInventoryCustOut = context.GunsmithFirearmInventories.Where(x => secondaryCustomers.Contains(x.CustomerOutID ?? -1));
			foreach (var item in gunsmithFirearmInventoryCustOut)
			{
				item.CustomerOutID = primaryCustomerId;
			}
			var layaways = context.Layaways.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in layaways)
			{
				item.CustomerID = primaryCustomerId;
			}
			var membershipMembers = context.MembershipMembers.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in membershipMembers)
			{
				item.CustomerID = primaryCustomerId;
			}
			var membershipMemberRecurrings = context.MembershipMemberRecurrings.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in membershipMemberRecurrings)
			{
				item.CustomerID = primaryCustomerId;
			}
			var membershipStats = context.MembershipStats.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in membershipStats)
			{
				item.CustomerID = primaryCustomerId;
			}

			var productHolds = context.ProductHolds.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in productHolds)
			{
				item.CustomerID = primaryCustomerId;
			}
			var rangeClassReservations = context.RangeClassReservations.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in rangeClassReservations)
			{
				item.CustomerID = primaryCustomerId;
			}
			var rangeFirearmUses = context.RangeFirearmUses.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in rangeFirearmUses)
			{
				item.CustomerID = primaryCustomerId;
			}
			var rangeLaneReservations = context.RangeLaneReservations.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in rangeLaneReservations)
			{
				item.CustomerID = primaryCustomerId;
			}

			var rangeLaneUses = context.RangeLaneUses.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in rangeLaneUses)
			{
				item.CustomerID = primaryCustomerId;
			}
			var rangePartyDetails = context.RangePartyDetails.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in rangePartyDetails)
			{
				item.CustomerID = primaryCustomerId;
			}
			var rangeWaivers = context.RangeWaivers.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in rangeWaivers)
			{
				item.CustomerID = primaryCustomerId;
			}
			var serialTracks = context.SerialTracks.Where(x => secondaryCustomers.Contains(x.CustomerID ?? -1));
			foreach (var item in serialTracks)
			{
				item.CustomerID = primaryCustomerId;
			}
			var specialOrders = context.SpecialOrders.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in specialOrders)
			{
				item.CustomerID = primaryCustomerId;
			}
			var transactions = context.Transactions.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in transactions)
			{
				item.CustomerID = primaryCustomerId;
			}
			var workOrders = context.WorkOrders.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in workOrders)
			{
				item.CustomerID = primaryCustomerId;
			}

			var e4473s = context.E4473.Where(x => secondaryCustomers.Contains(x.CustomerID));
			foreach (var item in e4473s)
			{
				item.CustomerID = primaryCustomerId;
			}

			var salesOrdersforCustomerID = context.SalesOrders.Where(x => secondaryCustomers.Contains(x.CustomerID ?? -1));
			foreach (var item in salesOrdersforCustomerID)
			{
				item.CustomerID = primaryCustomerId;
			}
			// Sales orders carry three customer references: the customer, the bill-to and the
			// ship-to. Each is moved to the primary separately.
			var salesOrdersforBillTo = context.SalesOrders.Where(x => secondaryCustomers.Contains(x.BillToCustomerID ?? -1));
			foreach (var item in salesOrdersforBillTo)
			{
				item.BillToCustomerID = primaryCustomerId;
			}
			var salesOrdersforShipTo = context.SalesOrders.Where(x => secondaryCustomers.Contains(x.ShipToCustomerID ?? -1));
			foreach (var item in salesOrdersforShipTo)
			{
				item.ShipToCustomerID = primaryCustomerId;
			}
			var emailsSents = context.EmailSents.Where(x => secondaryCustomers.Contains(x.CustomerID ?? -1));
			foreach (var item in emailsSents)
			{
				item.CustomerID = primaryCustomerId;
			}
			var exceptions = context.Exceptions.Where(x => secondaryCustomers.Contains(x.CustomerID ?? -1));
			foreach (var item in exceptions)
			{
				item.CustomerID = primaryCustomerId;
			}


			// Images are deactivated rather than moved to the primary.
			var customerImages = context.CustomerImages.Where(x => secondaryCustomers.Contains(x.CustomerID));

			foreach (var item in customerImages)
			{
				item.Active = false;
			}

			// If primaryCustomerId also appears in secondaryCustomers, its own customer row is
			// deactivated here and its links are deleted below.
			var customers = context.Customers.Where(x => secondaryCustomers.Contains(x.CustomerID));

			foreach (var item in customers)
			{
				item.Active = false;
			}
			var customerXAddresses = context.CustomerXAddresses.Where(x => secondaryCustomers.Contains(x.CustomerID));
			// Only the link rows are deleted. The Address rows they pointed at stay in the
			// database. The same holds for phones, e-mails and URLs.
			if (customerXAddresses.Any())
			{
				context.CustomerXAddresses.RemoveRange(customerXAddresses);
			}

			var customerXPhones = context.CustomerXPhones.Where(x => secondaryCustomers.Contains(x.CustomerID));
			if (customerXPhones.Any())
			{
				context.CustomerXPhones.RemoveRange(customerXPhones);
			}

			var customerXEmails = context.CustomerXEmails.Where(x => secondaryCustomers.Contains(x.CustomerID));
			if (customerXEmails.Any())
			{
				context.CustomerXEmails.RemoveRange(customerXEmails);
			}

			var customerXURL = context.CustomerXURLs.Where(x => secondaryCustomers.Contains(x.CustomerID));
			if (customerXURL.Any())
			{
				context.CustomerXURLs.RemoveRange(customerXURL);
			}

			var externalCustomers = context.ExternalCustomers.Where(x => secondaryCustomers.Contains(x.CustomerID));
			if (externalCustomers.Any())
			{
				context.ExternalCustomers.RemoveRange(externalCustomers);
			}

			// Returns the number of entries written by this one SaveChanges.
			return context.SaveChanges();
		}

		#endregion

	}
}
