/*
 * Handles customer administration. It lists identification types, passes house-account statement
 * work to a data service, creates customers and their contact details from sync data, merges
 * duplicate customers and records pairs marked as not duplicates. AddUpdateCustomer writes through
 * the shared DataServiceUnitOfWork and saves once at its end. The merge and not-duplicate methods
 * each open their own TALLARIOEntities context and, after saving, send data sync messages through
 * processors fetched from the ServiceLocator. Incoming sync data is matched to stored rows by
 * DataSyncKey GUIDs, and outgoing messages name customers by those same keys.
 */
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.CustomerAdminServices;
using AxisBusinessService.Model.CustomerAdminModels;
using AxisDataService.Interfaces.CustomerAdminService;
using Axis.Shared.Models;
using VALSAVEX.Common.Infrastructure.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using System.Transactions;
using AutoMapper;
using UITranslators.DataSync;
using System.Windows;
using UIModels;


namespace AxisBusinessService.Implementation.CustomerAdminServices
{
    // The store's identification types, not the E-Check service's IdentificationType of the global namespace.
    using IdentificationType = TALLARIO.DataLayer.IdentificationType;

    /// <summary>
    /// Exported through MEF as ICustomerAdminService with a NonShared policy, so each import gets
    /// its own instance and its own cached data service.
    /// </summary>
    [Export(typeof(ICustomerAdminService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CustomerAdminService : BusinessServiceBase, ICustomerAdminService
    {
        /// <summary>
        /// Backing field for the lazily resolved data service; it stays null until
        /// CustomerAdminDataService is first read.
        /// </summary>
        private AxisDataService.Interfaces.CustomerAdminService.ICustomerAdminDataService _customerAdminDataService;
        /// <summary>
        /// Resolves the data service on first access and reuses it for the rest of this instance's
        /// life; only the two statement methods go through this property.
        /// </summary>
        public AxisDataService.Interfaces.CustomerAdminService.ICustomerAdminDataService CustomerAdminDataService
        {
            get
            {
                return _customerAdminDataService ?? (_customerAdminDataService = ResolveDataService<ICustomerAdminDataService>());
            }
        }

        /// <summary>
        /// Returns the store's identification types that pass the ActiveAndBelongsToStore
        /// predicate, materialised into a list so callers get a finished snapshot rather than a
        /// query.
        /// </summary>
        public List<IdentificationType> GetAllIdentificationTypes()
        {
            return DataServiceUnitOfWork.DataAccessService.
                   All<IdentificationType>().
                   Where(ActiveAndBelongsToStore).ToList();


        }

        /// <summary>
        /// Hands the date range and customer list straight to the data service; this layer adds no
        /// filtering or validation of its own.
        /// </summary>
        public IEnumerable<UIModels.HouseAccountStatementUIModel> GetHouseAccountStatements(DateTime startDate, DateTime endDate, List<int> customerIDs)
        {
            return CustomerAdminDataService.GetHouseAccountStatements(startDate, endDate, customerIDs);
        }

        /// <summary>
        /// Hands the customer list straight to the data service, which does all of the work.
        /// </summary>
        public void UpdateLastStatementDates(List<int> customerIDs)
        {
            CustomerAdminDataService.UpdateLastStatementDates(customerIDs);
        }
        /// <summary>
        /// Finds or creates a customer by its sync GUID, then adds any address, phone, email and
        /// external ID the model carries that is not stored yet. It stages everything on the unit
        /// of work and saves once, returning the customer's ID.
        /// </summary>
        public int AddUpdateCustomer(ICustomerDataModel model)
        {
            // With no customer sync key there is nothing to match or create, so the method returns
            // 0 and writes nothing.
            if (!model.CustomerDataSyncKey.HasValue)
            {
                return 0;
            }
            Customer customer = ResolveDataService<ICustomerAdminDataService>()
                .GetCustomerByGUID(model.CustomerDataSyncKey.Value);

            

            // A customer found by GUID is used exactly as stored: its names, birth date and card
            // ID are not overwritten from the model, and only missing child records are added
            // below.
            if (customer == null)
            {
                customer = new Customer
                {
                    FirstName = model.FirstName,
                    MiddleName = model.MiddleName,
                    LastName = model.LastName,
                    DateOfBirth = model.DateOfBirth,
                    MemberCardID = model.MemberCardId,
                    DataSyncKey = model.CustomerDataSyncKey.Value,
                    OriginatingStoreId = model.OriginatingStoreId
                };

                // Runs before the customer is queued, so the common fields are already set when it
                // is added to the unit of work.
                HelperFunctions.SetCommonFields(customer);

                DataServiceUnitOfWork.DataAccessService.Add(customer);
            }

            // A new address is created only when the model carries an address key and no address
            // with that GUID exists; an address that already exists is neither updated nor linked
            // again.
            if (model.AddressDataSyncKey.HasValue)
            {
                var address = ResolveDataService<ICustomerAdminDataService>().GetAddressByGUID(model.AddressDataSyncKey.Value);

                if (address == null)
                {
                    // The new address becomes preferred only when the customer has no active
                    // linked address. A customer with one active address gets this one with
                    // AddressPreferred false, while a customer with none gets it as preferred.
                    address = new Address
                    {
                        Address1 = model.Address1,
                        Address2 = model.Address2,
                        AddressCity = model.City,
                        AddressState = model.State,
                        AddressType = "Other",
                        AddressZip = model.Zip,
                        AddressCountry = model.Country,
                        AddressPreferred = !(customer.CustomerXAddresses.Any(p => p.Address.Active)),
                        DataSyncKey = model.AddressDataSyncKey.Value
                    };

                    HelperFunctions.SetCommonFields(address);
                    // Assigned after SetCommonFields, so this is the UpdateUserID that gets stored
                    // whatever the helper wrote there.
                    address.UpdateUserID = AxisConstantLibrary.DataSyncFiller.USER_ID;

                    DataServiceUnitOfWork.DataAccessService.Add(address);

                    // The link row ties the address to the customer under this service's company
                    // and store. Both objects are set by reference, so the save can resolve the
                    // keys of a customer that is also new.
                    var customerXAddress = new CustomerXAddress { CompanyID = CompanyId, StoreID = StoreId, Customer = customer, Address = address };

                    DataServiceUnitOfWork.DataAccessService.Add(customerXAddress);
                }
            }

            // Follows the same rules as the address block: the phone is created only when its GUID
            // is unknown, and it is preferred only if the customer has no active linked phone.
            if (model.PhoneDataSyncKey.HasValue)
            {
                var phone = ResolveDataService<ICustomerAdminDataService>().GetPhoneByGUID(model.PhoneDataSyncKey.Value);

                if (phone == null)
                {
                    // A synced phone is stored with type "Other" and flagged for both voice and
                    // text messages.
                    phone = new Phone
                    {
                        PhoneNumber = model.PhoneNumber,
                        PhoneType = "Other",
                        Voice = true,
                        TextMsg = true,
                        PhonePreferred = !(customer.CustomerXPhones.Any(p => p.Phone.Active)),
                        DataSyncKey = model.PhoneDataSyncKey.Value
                    };

                    HelperFunctions.SetCommonFields(phone);
                    phone.UpdateUserID = AxisConstantLibrary.DataSyncFiller.USER_ID;

                    DataServiceUnitOfWork.DataAccessService.Add(phone);

                    // The link is created with object references, like the address link, so a
                    // customer added in this same call is linked correctly.
                    var customerxPhone = new CustomerXPhone { CompanyID = CompanyId, StoreID = StoreId, Customer = customer, Phone = phone };

                    DataServiceUnitOfWork.DataAccessService.Add(customerxPhone);
                }
            }

            // Follows the same rules as the address and phone blocks: a new email is made
            // preferred only when the customer has no active linked email.
            if (model.EmailDataSyncKey.HasValue)
            {
                var email = ResolveDataService<ICustomerAdminDataService>().GetEmailByGUID(model.EmailDataSyncKey.Value);

                if (email == null)
                {
                    email = new Email
                    {
                        EmailAddr = model.EmailAddress,
                        EmailType = "Other",
                        EmailPreferred = !(customer.CustomerXEmails.Any(p => p.Email.Active)),
                        DataSyncKey = model.EmailDataSyncKey.Value
                    };

                    HelperFunctions.SetCommonFields(email);
                    email.UpdateUserID = AxisConstantLibrary.DataSyncFiller.USER_ID;

                    DataServiceUnitOfWork.DataAccessService.Add(email);

                    var customerXemail = new CustomerXEmail { CompanyID = CompanyId, StoreID = StoreId, Customer = customer, Email = email };

                    DataServiceUnitOfWork.DataAccessService.Add(customerXemail);
                }
            }

            // An external ID is added only when the customer has no row with the same
            // ExternalCustomerID and ExternalSource pair. Calling this again with the same pair
            // adds nothing.
            if (model.ExternalCustomerId.HasValue &&
                !customer.ExternalCustomers.Any(cx => cx.ExternalCustomerID == model.ExternalCustomerId &&
                                                      cx.ExternalSource == model.ExternalSource))
            {
                var externalCustomer = new ExternalCustomer
                {
                    Customer = customer,
                    ExternalCustomerID = model.ExternalCustomerId.Value,
                    ExternalSource = model.ExternalSource,
                    StoreID = StoreId
                };

                DataServiceUnitOfWork.DataAccessService.Add(externalCustomer);
            }

            // One SaveChanges commits the customer and every child and link row queued above
            // together.
            DataServiceUnitOfWork.DataAccessService.SaveChanges();

            // Read after SaveChanges, so a newly added customer's key is filled in if the database
            // generates it.
            return customer.CustomerID;
        }

        /// <summary>
        /// Merges each duplicate into the primary one duplicate at a time, saving after each. It
        /// then sends an update for the merged customer and, inside one TransactionScope, moves the
        /// duplicates' transactions and sends the merge message.
        /// </summary>
        public void MergeCustomers(CustomerMergeModel primaryCustomer, IList<CustomerMergeModel> duplicateCustomers)
        {
            // Both sync processors are resolved before any database work, so a failed resolution
            // stops the merge before anything changes.
            var dataSyncRequestProcessor = ServiceLocator.GetInstance<UIRequestProcessorService.Interfaces.DataSync.ICustomerDataSyncRequestProcessor>();
            var mergeDataSyncRequestProcessor = ServiceLocator.GetInstance<UIRequestProcessorService.Interfaces.DataSync.ICustomerMergeDataSyncRequestProcessor>();

            var dataService = ResolveDataService<ICustomerAdminDataService>();

            // The merge message is built from the caller's models up front, so it lists the sync
            // keys exactly as they were passed in.
            var mergeRequestMessage = new UIModels.DataSync.CustomerMergeMessageRequest
            {
                PrimaryCustomerDataSyncKey = primaryCustomer.DataSyncKey,
                SecondaryCustomerDataSyncKeys = duplicateCustomers.Select(d => d.DataSyncKey).ToList()
            };

            // A private context is used instead of the unit of work, and it is disposed at the end
            // of this block.
            using (var context = new TALLARIOEntities())
            {
                // Entity Framework reads this value in seconds, so each command here may run for
                // up to 30 minutes.
                context.Database.CommandTimeout = 1800;
                // Only an active customer is accepted as the primary.
                var primaryMergeCustomer = context.Customers.Include(x => x.CustomerXAddresses.Select(xa => xa.Address))
                                                  .Include(x => x.CustomerXPhones.Select(xp => xp.Phone))
                                                  .Include(x => x.CustomerXEmails.Select(xe => xe.Email))
                                                  .FirstOrDefault(c => c.CustomerID == primaryCustomer.CustomerID && c.Active);

                // Reads primaryMergeCustomer.CustomerID, so a missing or inactive primary ends the
                // merge with an exception before any change is made. Within one context this query
                // returns the same tracked object, now with URLs and external customers loaded as
                // well.
                var mergedCustomer = context.Customers.Include(x => x.CustomerXAddresses.Select(xa => xa.Address))
                                                        .Include(x => x.CustomerXPhones.Select(xp => xp.Phone))
                                                        .Include(x => x.CustomerXEmails.Select(xe => xe.Email))
                                                        .Include(x => x.CustomerXURLs.Select(xu => xu.URL))
                                                        .Include(x => x.ExternalCustomers)
                                                        .First(c => c.CustomerID == primaryMergeCustomer.CustomerID);

                // Duplicates are processed in list order, so for each blank field on the primary
                // the first duplicate that has a value wins. For example, with a blank middle name
                // and duplicates holding "A" and then "B", the result is "A".
                foreach (var cust in duplicateCustomers)
                {
                    // First throws if a duplicate ID is not found. Unlike the primary, duplicates
                    // are not filtered by Active.
                    var customerToMerge = context.Customers.Include(x => x.CustomerXAddresses.Select(xa => xa.Address))
                                                           .Include(x => x.CustomerXPhones.Select(xp => xp.Phone))
                                                           .Include(x => x.CustomerXEmails.Select(xe => xe.Email))
                                                           .Include(x => x.CustomerXURLs.Select(xu => xu.URL))
                                                           .Include(x => x.ExternalCustomers)
                                                           .First(c => c.CustomerID == cust.CustomerID);

                    // fill in the primary's missing fields with the duplicate's fields

                    if (!string.IsNullOrWhiteSpace(customerToMerge.Prefix) && string.IsNullOrWhiteSpace(mergedCustomer.Prefix))
                    {
                        mergedCustomer.Prefix = customerToMerge.Prefix;
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.LastName) && string.IsNullOrWhiteSpace(mergedCustomer.LastName))
                    {
                        mergedCustomer.LastName = customerToMerge.LastName;
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.FirstName) && string.IsNullOrWhiteSpace(mergedCustomer.FirstName))
                    {
                        mergedCustomer.FirstName = customerToMerge.FirstName;
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.MiddleName) && string.IsNullOrWhiteSpace(mergedCustomer.MiddleName))
                    {
                        mergedCustomer.MiddleName = customerToMerge.MiddleName;
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.CompanyName) && string.IsNullOrWhiteSpace(mergedCustomer.CompanyName))
                    {
                        mergedCustomer.CompanyName = customerToMerge.CompanyName;
                    }

                    // Nullable values follow the same rule as the strings: a primary that already
                    // has a date keeps it, even if a duplicate's date differs.
                    if (customerToMerge.DateOfBirth.HasValue)
                    {
                        if (!mergedCustomer.DateOfBirth.HasValue)
                        {
                            mergedCustomer.DateOfBirth = customerToMerge.DateOfBirth;
                        }
                    }

                    // For SalesPerson, zero counts as unset, so a non-zero value on the primary is
                    // never replaced.
                    if (customerToMerge.SalesPerson != 0 && mergedCustomer.SalesPerson == 0)
                    {
                        mergedCustomer.SalesPerson = customerToMerge.SalesPerson;
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.TaxID) && string.IsNullOrWhiteSpace(mergedCustomer.TaxID))
                    {
                        mergedCustomer.TaxID = customerToMerge.TaxID;
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.AliasID) && string.IsNullOrWhiteSpace(mergedCustomer.AliasID))
                    {
                        mergedCustomer.AliasID = customerToMerge.AliasID;
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.FFL) && string.IsNullOrWhiteSpace(mergedCustomer.FFL))
                    {
                        mergedCustomer.FFL = customerToMerge.FFL;
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.PrimaryIDNumber) && string.IsNullOrWhiteSpace(mergedCustomer.PrimaryIDNumber))
                    {
                        mergedCustomer.PrimaryIDNumber = customerToMerge.PrimaryIDNumber;
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.PrimaryIDSource) && string.IsNullOrWhiteSpace(mergedCustomer.PrimaryIDSource))
                    {
                        mergedCustomer.PrimaryIDSource = customerToMerge.PrimaryIDSource;
                    }

                    if (customerToMerge.PrimaryIDExpiration.HasValue)
                    {
                        if (!mergedCustomer.PrimaryIDExpiration.HasValue)
                        {
                            mergedCustomer.PrimaryIDExpiration = customerToMerge.PrimaryIDExpiration;
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.SecondaryIDNumber) && string.IsNullOrWhiteSpace(mergedCustomer.SecondaryIDNumber))
                    {
                        mergedCustomer.SecondaryIDNumber = customerToMerge.SecondaryIDNumber;
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.SecondaryIDSource) && string.IsNullOrWhiteSpace(mergedCustomer.SecondaryIDSource))
                    {
                        mergedCustomer.SecondaryIDSource = customerToMerge.SecondaryIDSource;
                    }

                    if (customerToMerge.SecondaryIDExpiration.HasValue)
                    {
                        if (!mergedCustomer.SecondaryIDExpiration.HasValue)
                        {
                            mergedCustomer.SecondaryIDExpiration = customerToMerge.SecondaryIDExpiration;
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.TertiaryIDNumber) && string.IsNullOrWhiteSpace(mergedCustomer.TertiaryIDNumber))
                    {
                        mergedCustomer.TertiaryIDNumber = customerToMerge.TertiaryIDNumber;
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.TertiaryIDSource) && string.IsNullOrWhiteSpace(mergedCustomer.TertiaryIDSource))
                    {
                        mergedCustomer.TertiaryIDSource = customerToMerge.TertiaryIDSource;
                    }

                    if (customerToMerge.TertiaryIDExpiration.HasValue)
                    {
                        if (!mergedCustomer.TertiaryIDExpiration.HasValue)
                        {
                            mergedCustomer.TertiaryIDExpiration = customerToMerge.TertiaryIDExpiration;
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.Note) && string.IsNullOrWhiteSpace(mergedCustomer.Note))
                    {
                        mergedCustomer.Note = customerToMerge.Note;
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.QbPtID) && string.IsNullOrWhiteSpace(mergedCustomer.QbPtID))
                    {
                        mergedCustomer.QbPtID = customerToMerge.QbPtID;
                    }

                    if (!string.IsNullOrWhiteSpace(customerToMerge.Gender) && string.IsNullOrWhiteSpace(mergedCustomer.Gender))
                    {
                        mergedCustomer.Gender = customerToMerge.Gender;
                    }

                    // ToList copies the collection first, because removing rows inside the loop
                    // would otherwise change the collection being enumerated.
                    foreach (var customerExternal in customerToMerge.ExternalCustomers.ToList())
                    {
                        if (!mergedCustomer.ExternalCustomers.Any(c => c.ExternalCustomerID == customerExternal.ExternalCustomerID && c.ExternalSource == customerExternal.ExternalSource))
                        {
                            // The copy sets only CustomerID, not the navigation property, and
                            // keeps the duplicate's own StoreID.
                            var dupCustomerX = new ExternalCustomer
                            {
                                CustomerID = mergedCustomer.CustomerID,
                                ExternalCustomerID = customerExternal.ExternalCustomerID,
                                ExternalSource = customerExternal.ExternalSource,
                                StoreID = customerExternal.StoreID
                            };

                            context.ExternalCustomers.Add(dupCustomerX);
                        }

                        // The duplicate's external row is removed whether or not it was copied, so
                        // an ID pair the primary already has is simply dropped.
                        context.ExternalCustomers.Remove(customerExternal);
                    }

                    // The preferred address is read once, before this duplicate's addresses are
                    // moved; when the primary already has one, every incoming address it does not
                    // already link is marked not preferred, so the merged customer keeps a single
                    // preferred address.
                    var preferredAddress = mergedCustomer.PreferredAddress;
                    // Works on a copied list for the same reason as the external-customer loop,
                    // since links are removed as it goes.
                    foreach (var newAddress in customerToMerge.CustomerXAddresses.ToList())
                    {
                        var dupCustomerAddress = new CustomerXAddress
                        {
                            CompanyID = newAddress.CompanyID,
                            StoreID = newAddress.StoreID,
                            CustomerID = mergedCustomer.CustomerID,
                            AddressID = newAddress.AddressID
                        };

                        if (preferredAddress != null && mergedCustomer.CustomerXAddresses.All(x => x.AddressID != newAddress.AddressID))
                        {
                            newAddress.Address.AddressPreferred = false;
                        }

                        // A link is added only when the primary has no link to this AddressID, so
                        // an address the two customers share is not linked twice.
                        if (mergedCustomer.CustomerXAddresses.All(x => x.AddressID != newAddress.AddressID))
                        {
                            context.CustomerXAddresses.Add(dupCustomerAddress);
                        }

                        // The duplicate's link is always removed; the Address row itself is not
                        // deleted and stays reachable through the primary's new link.
                        context.CustomerXAddresses.Remove(newAddress);
                    }

                    // Phones follow the address rules, with one extra test before linking.
                    var preferredPhone = mergedCustomer.PreferredPhone;
                    foreach (var newPhone in customerToMerge.CustomerXPhones.ToList())
                    {
                        var dupCustomerPhone = new CustomerXPhone
                        {
                            CompanyID = newPhone.CompanyID,
                            StoreID = newPhone.StoreID,
                            CustomerID = mergedCustomer.CustomerID,
                            PhoneID = newPhone.PhoneID,
                        };

                        if (preferredPhone != null && mergedCustomer.CustomerXPhones.All(x => x.PhoneID != newPhone.PhoneID))
                        {
                            newPhone.Phone.PhonePreferred = false;
                        }

                        // A phone is linked only if no existing link has the same PhoneID or the
                        // same PhoneNumber. When a duplicate's phone has a different ID but the
                        // same number as one of the primary's phones, it is left unlinked after
                        // its link row is removed below.
                        if (mergedCustomer.CustomerXPhones.All(x => x.PhoneID != newPhone.PhoneID && x.Phone.PhoneNumber != newPhone.Phone.PhoneNumber))
                        {
                            context.CustomerXPhones.Add(dupCustomerPhone);
                        }

                        context.CustomerXPhones.Remove(newPhone);
                    }

                    // Emails follow the address rules exactly, with no check on the email text.
                    var preferredEmail = mergedCustomer.PreferredEmail;
                    foreach (var newEmail in customerToMerge.CustomerXEmails.ToList())
                    {
                        var dupCustomerEmail = new CustomerXEmail
                        {
                            CompanyID = newEmail.CompanyID,
                            StoreID = newEmail.StoreID,
                            CustomerID = mergedCustomer.CustomerID,
                            EmailID = newEmail.EmailID
                        };

                        if (preferredEmail != null && mergedCustomer.CustomerXEmails.All(x => x.EmailID != newEmail.EmailID))
                        {
                            newEmail.Email.EmailPreferred = false;
                        }

                        if (mergedCustomer.CustomerXEmails.All(x => x.EmailID != newEmail.EmailID))
                        {
                            context.CustomerXEmails.Add(dupCustomerEmail);
                        }

                        context.CustomerXEmails.Remove(newEmail);
                    }

                    // URLs follow the address rules; they are loaded only for the merged customer
                    // and the duplicates, which is why the primary query above skips them.
                    var preferredURL = mergedCustomer.PreferredURL;
                    foreach (var newURL in customerToMerge.CustomerXURLs.ToList())
                    {
                        var dupCustomerURL = new CustomerXURL
                        {
                            CompanyID = newURL.CompanyID,
                            StoreID = newURL.StoreID,
                            CustomerID = mergedCustomer.CustomerID,
                            URLID = newURL.URLID
                        };

                        if (preferredURL != null && mergedCustomer.CustomerXURLs.All(x => x.URLID != newURL.URLID))
                        {
                            newURL.URL.URLPreferred = false;
                        }

                        if (mergedCustomer.CustomerXURLs.All(x => x.URLID != newURL.URLID))
                        {
                            context.CustomerXURLs.Add(dupCustomerURL);
                        }

                        context.CustomerXURLs.Remove(newURL);
                    }

                    // Each duplicate is saved on its own. If a later duplicate fails, the
                    // duplicates before it stay merged.
                    context.SaveChanges();
                }


                //after the merge, send a update message to merged customer
                //this is needed to set the data sync key on the store who did the merge
                dataSyncRequestProcessor.SendCustomerMessage(CustomerMessageTranslator.ToRequestModel(mergedCustomer));

                //this transcat block is *only* for the data sync messages
                using (TransactionScope scope = new TransactionScope())
                {
                    //reset the customer id on the transactions that point to the merged customers
                    dataService.MergeCustomerTransactions(context,
                        mergedCustomer.CustomerID,
                        duplicateCustomers.Select(i => i.CustomerID).ToList());

                    // Sent inside the scope together with the transaction reassignment, so if
                    // either call throws, Complete is skipped and whatever enlisted in the scope
                    // is rolled back. The per-duplicate saves above lie outside it and stay
                    // committed.
                    mergeDataSyncRequestProcessor.SendCustomerMergeMessage(mergeRequestMessage);

                    scope.Complete();
                }

                // The cutoff is midnight five days before today and the test is strictly later. If
                // today is the 10th, a transaction at exactly midnight on the 5th is not counted,
                // while one later that day is.
                if (mergedCustomer.FirearmTransactions.Any(ft => ft.TransactionDate > DateTime.Today.AddDays(-5)))
                {
                    // Shown from this service as a blocking warning dialog, so the method does not
                    // return until the user dismisses it.
                    MessageBox.Show("Firearm Transactions from within the last 5 days have been merged.  Please check for new 3310-4 forms.", "Notice", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        /// <summary>
        /// Records that each listed customer is not a duplicate of the primary, saves all new
        /// records at once, and then sends one sync message naming every listed customer.
        /// </summary>
        public void NotDuplicateCustomers(CustomerMergeModel primaryCustomer, IList<CustomerMergeModel> notDuplicateCustomers)
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                // The message carries only the primary's sync key at first; each listed customer's
                // key is added in the loop.
                var noDupMessageRequest = new UIModels.DataSync.CustomerNotDuplicateMessageRequest { PrimaryCustomerDataSyncKey = primaryCustomer.DataSyncKey };

                foreach (var notDupCust in notDuplicateCustomers)
                {
                    // The key is added even when the pair is already recorded, so the message
                    // always names every customer passed in.
                    noDupMessageRequest.SecondaryCustomerDataSyncKeys.Add(notDupCust.DataSyncKey);

                    // The pair is checked in both orders, so (A, B) and (B, A) count as the same
                    // record and only one row is kept.
                    if (!context.CustomerNotDuplicates.Any(cnd => (cnd.CustomerID == primaryCustomer.CustomerID && cnd.Customer2ID == notDupCust.CustomerID) ||
                                                                  (cnd.CustomerID == notDupCust.CustomerID && cnd.Customer2ID == primaryCustomer.CustomerID)))
                    {
                        var newCustNoDup = new CustomerNotDuplicate
                        {
                            CustomerID = primaryCustomer.CustomerID,
                            Customer2ID = notDupCust.CustomerID
                        };

                        HelperFunctions.SetCommonFields(newCustNoDup);

                        context.CustomerNotDuplicates.Add(newCustNoDup);
                    }
                }

                // One save covers every new row. The sync message goes out only after it succeeds,
                // so a failed save sends nothing.
                context.SaveChanges();

                ServiceLocator.GetInstance<UIRequestProcessorService.Interfaces.DataSync.ICustomerNotDuplicateDataSyncRequestProcessor>().SendCustomerNotDuplicateMessage(noDupMessageRequest);
            }
        }

        /// <summary>
        /// Records a single not-duplicate pair by customer ID and always sends a sync message,
        /// whether or not a new row was written.
        /// </summary>
        public void NotDuplicateCustomers(int primaryCustomerId, int secondaryCustomerId)
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {

                var noDupMessageRequest = new UIModels.DataSync.CustomerNotDuplicateMessageRequest();

                // The customers are loaded only to read their sync keys; a missing customer does
                // not stop the pair from being recorded.
                var primaryCustomer = context.Customers.FirstOrDefault(c => c.CustomerID == primaryCustomerId);
                var secondaryCustomer = context.Customers.FirstOrDefault(c => c.CustomerID == secondaryCustomerId);

                // If the primary is not found, its key on the message stays at its default value.
                if (primaryCustomer != null)
                {
                    noDupMessageRequest.PrimaryCustomerDataSyncKey = primaryCustomer.DataSyncKey;
                }

                // If the secondary is not found, the message is sent without any secondary key.
                if (secondaryCustomer != null)
                {
                    noDupMessageRequest.SecondaryCustomerDataSyncKeys.Add(secondaryCustomer.DataSyncKey);
                }

                // The same two-way pair test as the list overload applies, so an existing record
                // in either order writes nothing.
                if (!context.CustomerNotDuplicates.Any(cnd => (cnd.CustomerID == primaryCustomerId && cnd.Customer2ID == secondaryCustomerId) ||
                                                              (cnd.CustomerID == secondaryCustomerId && cnd.Customer2ID == primaryCustomerId)))
                {
                    var newCustNoDup = new CustomerNotDuplicate
                    {
                        CustomerID = primaryCustomerId,
                        Customer2ID = secondaryCustomerId
                    };

                    HelperFunctions.SetCommonFields(newCustNoDup);

                    context.CustomerNotDuplicates.Add(newCustNoDup);

                    // The save runs only when a new row was added.
                    context.SaveChanges();
                }

                // The message is sent even when the pair already existed and nothing was saved.
                ServiceLocator.GetInstance<UIRequestProcessorService.Interfaces.DataSync.ICustomerNotDuplicateDataSyncRequestProcessor>().SendCustomerNotDuplicateMessage(noDupMessageRequest);
            }
        }
    }
}
