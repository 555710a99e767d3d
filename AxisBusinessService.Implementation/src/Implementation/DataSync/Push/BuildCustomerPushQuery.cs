/*
 * Builds the customer push query by projecting active customers, with their linked addresses,
 * phones, emails, URLs and external IDs, into DataSyncCustomer shapes. The parameterless overload
 * holds the whole query. The list overload parses sync keys and narrows that same query, so both
 * share its filter, ordering and field mapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;

using TALLARIO.DataLayer;

using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;

using AxisBusinessService.Implementation.DataSync.Model;
using AxisBusinessService.Interfaces.DataSync.Push;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    /// <summary>
    /// NonShared creation gives each MEF import its own instance rather than one instance shared
    /// across callers.
    /// </summary>
    [Export(typeof(IBuildDataPushQuery<DataSyncCustomer>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildCustomerPushQuery : BusinessServiceBase, IBuildDataPushQuery<DataSyncCustomer>
    {
        public IQueryable<DataSyncCustomer> BuildPushQuery()
        {
            using (this.ServiceDataAccessHandle)
            {
                // Only active customers are kept, and rows come back in CustomerID order. Each
                // child collection is reached through its join entity, for example
                // CustomerXAddresses to Address. Child rows are copied with their DataSyncKey as
                // the outbound ID, and some fields are renamed: AddressCity becomes City,
                // AddressPreferred becomes IsPreferredAddress, and EmailAddr becomes EmailAddress.
                // Children keep their own Active value but are not filtered on it, so an active
                // customer's inactive phone is still sent. External customers carry only their
                // external ID and source.
                return this.DataServiceUnitOfWork.DataAccessService.NoTracking<Customer>().Include(c => c.CustomerXAddresses.Select(cx => cx.Address)).Include(c => c.CustomerXPhones.Select(cx => cx.Phone)).Include(c => c.CustomerXEmails.Select(cx => cx.Email)).Include(c => c.CustomerXURLs.Select(cx => cx.URL)).Include(c => c.ExternalCustomers).Where(c => c.Active).OrderBy(c => c.CustomerID).Select(
                        (c) => new DataSyncCustomer
                        {
                            CompanyID = c.CompanyID,
                            StoreID = c.StoreID,
                            DataSyncKey = c.DataSyncKey,
                            MemberCardID = c.MemberCardID,
                            Prefix = c.Prefix,
                            Suffix = c.Suffix,
                            LastName = c.LastName,
                            FirstName = c.FirstName,
                            MiddleName = c.MiddleName,
                            Gender = c.Gender,
                            DateOfBirth = c.DateOfBirth,
                            CompanyName = c.CompanyName,
                            AliasID = c.AliasID,
                            TaxID = c.TaxID,
                            FFL = c.FFL,
                            Note = c.Note,
                            Active = c.Active,
                            OriginatingStoreId = c.OriginatingStoreId,
                            PrimaryIDNumber = c.PrimaryIDNumber,
                            PrimaryIDSource = c.PrimaryIDSource,
                            PrimaryIDExpiration = c.PrimaryIDExpiration,
                            SecondaryIDNumber = c.SecondaryIDNumber,
                            SecondaryIDSource = c.SecondaryIDSource,
                            SecondaryIDExpiration = c.SecondaryIDExpiration,
                            TertiaryIDNumber = c.TertiaryIDNumber,
                            TertiaryIDSource = c.TertiaryIDSource,
                            TertiaryIDExpiration = c.TertiaryIDExpiration,
                            Addresses = c.CustomerXAddresses.Select(cx => cx.Address).Select(a => new DataSyncAddress
                            {
                                Active = a.Active,
                                Address1 = a.Address1,
                                Address2 = a.Address2,
                                AddressID = a.DataSyncKey,
                                AddressType = a.AddressType,
                                City = a.AddressCity,
                                Country = a.AddressCountry,
                                County = a.AddressCounty,
                                IsPreferredAddress = a.AddressPreferred,
                                State = a.AddressState,
                                Zip = a.AddressZip
                            }),
                            Phones = c.CustomerXPhones.Select(cx => cx.Phone).Select(p => new DataSyncPhone
                            {
                                Active = p.Active,
                                IsPreferredPhone = p.PhonePreferred,
                                IsTextMessage = p.TextMsg,
                                IsVoicePhone = p.Voice,
                                PhoneID = p.DataSyncKey,
                                PhoneNumber = p.PhoneNumber,
                                PhoneType = p.PhoneType
                            }),
                            Emails = c.CustomerXEmails.Select(cx => cx.Email).Select(e => new DataSyncEmail
                            {
                                Active = e.Active,
                                EmailAddress = e.EmailAddr,
                                EmailID = e.DataSyncKey,
                                EmailType = e.EmailType,
                                IsPreferredEmail = e.EmailPreferred
                            }),
                            URLs = c.CustomerXURLs.Select(cx => cx.URL).Select(u => new DataSyncURL
                            {
                                Active = u.Active,
                                IsPreferredURL = u.URLPreferred,
                                URLAddress = u.URLAddr,
                                URLID = u.DataSyncKey,
                                URLType = u.URLType
                            }),
                            ExternalCustomers = c.ExternalCustomers.Select(e => new DataSyncExternalCustomer
                            {
                                ExternalCustomerId = e.ExternalCustomerID,
                                ExternalSource = e.ExternalSource
                            }),
                        });
            }
        }

        /// <summary>
        /// Narrows the full push query to the customers whose DataSyncKey appears in
        /// identifierList.
        /// </summary>
        public IQueryable<DataSyncCustomer> BuildPushQuery(IList<string> identifierList)
        {
            // Each identifier must be a GUID string. Guid.Parse throws on a malformed entry, so
            // one bad key fails the whole call before any query is built. A duplicate key only
            // repeats a value in the match list.
            var dataSyncKeys = identifierList.Select(Guid.Parse).ToList();
            // The filter is added after the projection, so it matches on
            // DataSyncCustomer.DataSyncKey and the active-only rule still applies. An empty list
            // yields no customers, and the key of an inactive customer yields nothing.
            return BuildPushQuery().Where(x => dataSyncKeys.Contains(x.DataSyncKey));
        }
    }
}
