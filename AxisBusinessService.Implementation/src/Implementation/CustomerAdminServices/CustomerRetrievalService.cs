/*
 * Looks up customers and resolves one best match for an incoming customer record, mostly by
 * delegating to data services obtained through ResolveDataService. GetCustomerMatch narrows
 * name-and-address candidates by email, then phone, then external customer id. When it settles on
 * a customer it calls AddAdditionalPhoneEmail, which reloads that customer in a new
 * TALLARIOEntities context and saves any phone, email or external id from the request that the
 * record lacks. GetCustomersForImportDuplicateCheck builds normalized name-plus-birth-date keys so
 * an import can test candidates against existing customers by set lookup.
 */
namespace AxisBusinessService.Implementation.CustomerAdminServices
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Text;
    using System.Data.Entity;
    using TALLARIO.DataLayer;
    using Axis.Shared.Common.Enums;
    using Axis.Shared.Common.Helpers;
    using Axis.Shared.Models;
    using AxisBaseBusinessService.Implementation;
    using AxisBusinessService.Interfaces.CustomerAdminServices;
    using AxisDataService.Interfaces.CustomerAdminService;
using VALSAVEX.Common.Infrastructure.Resources;

    #endregion

    [Export(typeof(ICustomerRetrievalService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CustomerRetrievalService: BusinessServiceBase, ICustomerRetrievalService
    {
        /// <summary>
        /// Gets all customers.
        /// </summary>
        /// <returns>IList&lt;CustomerBusinessModel&gt;.</returns>
        public IList<CustomerBusinessModel> GetAllCustomers()
        {
            // Uses ICustomerRetrievalDataService, while the other lookups here resolve
            // ICustomerAdminDataService.
            return this.ResolveDataService<ICustomerRetrievalDataService>().GetAllCustomers();
        }

        /// <summary>
        /// Gets the keys of all customers for the import duplicate check.
        /// </summary>
        /// <returns>HashSet&lt;string&gt;.</returns>
        public HashSet<string> GetCustomersForImportDuplicateCheck()
        {
            HashSet<string> customerSet = new HashSet<string>();
            // Customers with no date of birth are dropped, so they never produce a key and cannot
            // be flagged as duplicates.
            var customers = this.ResolveDataService<ICustomerAdminDataService>().GetAllCustomers().Where(c => c.DateOfBirth != null).ToList();
            foreach (var customer in customers)
            {
                StringBuilder sb = new StringBuilder();
                // Null name parts become empty strings; the key is first name, last name and the
                // formatted birth date concatenated with no separator.
                sb.Append(customer.FirstName ?? "").Append(customer.LastName ?? "").Append(DateUtilities.FormatDateMMDDYYYY(customer.DateOfBirth));
                // Lower-casing and removing spaces makes the key ignore case and spacing: first
                // name "Mary Ann" and last name "Smith" give "maryannsmith" followed by the date
                // text. Identical keys collapse into one entry because HashSet.Add ignores
                // duplicates.
                customerSet.Add(sb.ToString().ToLower().Replace(" ", ""));
            }
            return customerSet;
        }

        /// <summary>
        /// Gets the customer by request.
        /// </summary>
        /// <param name="customerRequest">The customer request.</param>
        /// <returns>IList&lt;Customer&gt;.</returns>
        public IList<Customer> GetCustomerByRequest(CustomerSearchRequest customerRequest)
        {
            return this.ResolveDataService<ICustomerAdminDataService>().GetCustomerByRequest(customerRequest).ToList();
        }

        /// <summary>
        /// Gets the customer by request.
        /// </summary>
        /// <param name="customerRequest">The customer request.</param>
        /// <returns>IList&lt;Customer&gt;.</returns>
        public IList<Customer> GetCustomerNameAddressByRequest(CustomerSearchRequest customerRequest, bool addressMatch = false)
        {
            // addressMatch is forwarded unchanged; GetCustomerMatch calls this with true.
            return this.ResolveDataService<ICustomerAdminDataService>().GetCustomerNameAddressByRequest(customerRequest, addressMatch).ToList();
        }

        /// <summary>
        /// Gets the customer with the specified identifier.
        /// </summary>
        /// <param name="customerId">The customer identifier.</param>
        /// <returns>Customer.</returns>
        public Customer GetCustomerById(long customerId)
        {
            return this.ResolveDataService<ICustomerAdminDataService>().GetCustomerById(customerId);
        }

        /// <summary>
        /// Gets the customer by request.
        /// </summary>
        /// <param name="csr">The customer request.</param>
        /// <returns>Customer.</returns>
        public Customer GetCustomerMatch(CustomerSearchRequest csr)
        {
            Customer result = null;
            // Passing true asks the data service for an address match as well as a name match; the
            // number of candidates found decides which branch below runs.
            List<Customer> resultList = this.GetCustomerNameAddressByRequest(csr, true).ToList();
            if (resultList.Any())
            {
                if (resultList.Count > 1)
                {
                    // A null email or phone becomes an empty string, so the comparisons below
                    // never dereference null.
                    string emailSearch = csr.Email == null ? string.Empty : csr.Email.Trim();
                    string phoneSearch = csr.Phone == null ? string.Empty : csr.Phone.Trim();
                    //multiple matches found look for email or phone match
                    List<Customer> emailPhoneMatchList = resultList.Where(c => c.CustomerXEmails.Any(e => e.Email.Active && e.Email.EmailAddr.Trim() == emailSearch) || c.CustomerXPhones.Any(p => p.Phone.PhoneNumber == phoneSearch && p.Phone.Active)).ToList();
                    // With several candidates, a single one sharing the trimmed email or the exact
                    // phone wins outright; if none share either, result stays null and nothing is
                    // updated.
                    if (emailPhoneMatchList.Count == 1)
                    {
                        result = emailPhoneMatchList.FirstOrDefault();
                    }
                    else if (emailPhoneMatchList.Count > 1)
                    {
                        //highest match level to email to phone
                        List<Customer> emailMatchList = emailPhoneMatchList.Where(c => c.CustomerXEmails.Any(e => e.Email.Active && e.Email.EmailAddr == emailSearch) && c.CustomerXPhones.Any(p => p.Phone.Active && p.Phone.PhoneNumber == phoneSearch)).ToList();
                        // This second pass requires both an active email equal to the untrimmed
                        // search email and an active matching phone; a lone such customer is
                        // taken.
                        if (emailMatchList.Count == 1)
                        {
                            result = emailMatchList.FirstOrDefault();
                        }
                        else if (emailMatchList.Count > 1)
                        {
                            //check on external customer id preferance
                            List<Customer> exCustomerMatch = emailMatchList.Where(c => c.ExternalCustomers.Any(cx => cx.ExternalCustomerID == csr.ExternalCustomerID && cx.ExternalSource == csr.ExternalSource)).ToList();
                            // Among several email-and-phone matches, one linked to the requested
                            // external customer id and source is preferred; otherwise the first of
                            // them is used.
                            if (exCustomerMatch.Any())
                            {
                                result = exCustomerMatch.FirstOrDefault();
                            }
                            else
                            {
                                result = emailMatchList.FirstOrDefault();
                            }
                        }
                        else
                        {
                            // When none of the email-or-phone matches has both, the first of them
                            // is returned.
                            result = emailPhoneMatchList.FirstOrDefault();
                        }
                    }
                }
                else
                {
                    // A single name-and-address candidate is accepted without checking email or
                    // phone; an empty list leaves result null.
                    result = resultList.FirstOrDefault();
                }
            }
            // The object returned is the candidate from the data service; any additions are saved
            // through a separately loaded copy.
            if (result != null)
            {
                //add additional email and/or phone if one not there on match
                this.AddAdditionalPhoneEmail(result, csr);
            }
            return result;
        }

        /// <summary>
        /// Adds the additional phone and email to a customer record.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="csr">The CSR.</param>
        private void AddAdditionalPhoneEmail(Customer customer, CustomerSearchRequest csr)
        {
            // A new context loads the same customer with its external ids, phones and emails, so
            // additions are tracked and saved here; First throws if the CustomerID no longer
            // exists.
            using (var dbContext = new TALLARIOEntities())
            {
                //reattach customer to context for any new updates
                Customer custDb = dbContext.Customers.Include(c => c.ExternalCustomers).Include(c => c.CustomerXPhones.Select(cx => cx.Phone)).Include(c => c.CustomerXEmails.Select(cx => cx.Email)).Where(c => c.CustomerID == customer.CustomerID).First();
                // The phone is added only when the request has a non-blank phone and the passed
                // customer has no active phone with exactly that number.
                if (!string.IsNullOrWhiteSpace(csr.Phone) && !customer.CustomerXPhones.Where(p => p.Phone.Active && p.Phone.PhoneNumber == csr.Phone).ToList().Any())
                {
                    // The new phone is marked preferred only when the reloaded customer has no
                    // active phone yet, so an existing preferred number keeps its place.
                    Phone phone = new Phone()
                    {
                        Active = true,
                        PhoneNumber = csr.Phone,
                        PhoneType = "Other",
                        PhonePreferred = !custDb.CustomerXPhones.Where(p => p.Phone.Active).ToList().Any(),
                        Voice = true,
                        TextMsg = true,
                        DataSyncKey = SequentialGuidGenerator.NewSequentialGuid(SequentialGuidType.SequentialAtEnd)
                    };
                    HelperFunctions.SetCommonFields(phone);
                    custDb.CustomerXPhones.Add(new CustomerXPhone()
                    {
                        Phone = phone,
                        CompanyID = this.CompanyId,
                        StoreID = this.StoreId
                    });
                }
                // Unlike the phone, the email check uses IsNullOrEmpty, and a match requires an
                // active email equal to the request email without trimming.
                if (!string.IsNullOrEmpty(csr.Email))
                {
                    //add email to match if not there
                    if (!customer.CustomerXEmails.Where(e => e.Email.Active && e.Email.EmailAddr == csr.Email).ToList().Any())
                    {
                        // As with phones, the new email is preferred only if the customer has no
                        // active email.
                        Email email = new Email()
                        {
                            Active = true,
                            EmailAddr = csr.Email,
                            EmailType = "Other",
                            EmailPreferred = !custDb.CustomerXEmails.Where(e => e.Email.Active).ToList().Any(),
                            DataSyncKey = SequentialGuidGenerator.NewSequentialGuid(SequentialGuidType.SequentialAtEnd)
                        };
                        HelperFunctions.SetCommonFields(email);
                        custDb.CustomerXEmails.Add(new CustomerXEmail()
                        {
                            Email = email,
                            CompanyID = this.CompanyId,
                            StoreID = this.StoreId
                        });
                    }
                }
                //also add external customerid if passed and not already on record
                if (csr.ExternalCustomerID.HasValue && !custDb.ExternalCustomers.Any(cx => cx.ExternalCustomerID == csr.ExternalCustomerID && cx.ExternalSource == csr.ExternalSource))
                {
                    //add external customer
                    custDb.ExternalCustomers.Add(new ExternalCustomer()
                    {
                        ExternalCustomerID = (int)csr.ExternalCustomerID.Value,
                        ExternalSource = csr.ExternalSource,
                        StoreID = this.StoreId
                    });
                }
                // One SaveChanges persists the new phone, email and external customer link
                // together; the external id is cast from its nullable value to int and added only
                // when no existing link has the same id and source.
                dbContext.SaveChanges();
            }
        }
    }
}
