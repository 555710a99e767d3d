/*
 * Copies a customer's own fields into a CustomerMessageRequest, then turns each join collection
 * into a list of sync models by stepping from each join row to its linked record, and last appends
 * the ID entries. Sync ids come from DataSyncKey rather than database keys, and fields are renamed
 * on the way, e.g. AddressPreferred becomes IsPreferredAddress and EmailAddr becomes EmailAddress.
 * Every child list is built with ToList, so the request holds finished lists rather than queries
 * over the entity.
 */
using System.Linq;
using Axis.Enterprise.Models.Enums;
using TALLARIO.DataLayer;
using UIModels.DataSync;

namespace UITranslators.DataSync
{
    /// <summary>
    /// Builds the customer sync request from a customer record, with its addresses, phones,
    /// e-mails, web addresses, ID documents and external links. Every record is identified by its
    /// sync key.
    /// </summary>
    public static class CustomerMessageTranslator
    {
        /// <summary>
        /// A null customer gives a null request. The three ID document slots are always added, in
        /// primary, secondary, tertiary order, even when a slot is empty.
        /// </summary>
        public static CustomerMessageRequest ToRequestModel(this Customer customer)
        {
            // An extension method can be called on a null reference, so this guard keeps the first
            // property read from throwing.
            if (customer == null) return null;

            // The child collections are read with no null checks: each must be non-null (an empty
            // one gives an empty list), and each join row's Address, Phone, Email or URL must be
            // loaded, or the projection throws.
            var request = new CustomerMessageRequest
            {
                CustomerID = customer.DataSyncKey,
                Prefix = customer.Prefix,
                Suffix = customer.Suffix,
                LastName = customer.LastName,
                FirstName = customer.FirstName,
                MiddleName = customer.MiddleName,
                Gender = customer.Gender,
                DateOfBirth = customer.DateOfBirth,
                CompanyName = customer.CompanyName,
                AliasID = customer.AliasID,
                TaxID = customer.TaxID,
                FFL = customer.FFL,
                Note = customer.Note,
                MemberCardID = customer.MemberCardID,
                Active = customer.Active,
                OriginatingStoreId = customer.OriginatingStoreId,
                Addresses = customer.CustomerXAddresses.Select(cx => cx.Address).Select(a => new AddressModel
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
                }).ToList(),
                Phones = customer.CustomerXPhones.Select(cx => cx.Phone).Select(p => new PhoneModel
                {
                    Active = p.Active,
                    IsPreferredPhone = p.PhonePreferred,
                    IsTextMessage = p.TextMsg,
                    IsVoicePhone = p.Voice,
                    PhoneID = p.DataSyncKey,
                    PhoneNumber = p.PhoneNumber,
                    PhoneType = p.PhoneType
                }).ToList(),
                Emails = customer.CustomerXEmails.Select(cx => cx.Email).Select(e => new EmailModel
                {
                    Active = e.Active,
                    EmailAddress = e.EmailAddr,
                    EmailID = e.DataSyncKey,
                    EmailType = e.EmailType,
                    IsPreferredEmail = e.EmailPreferred
                }).ToList(),
                URLs = customer.CustomerXURLs.Select(cx => cx.URL).Select(u => new URLModel
                {
                    Active = u.Active,
                    IsPreferredURL = u.URLPreferred,
                    URLAddress = u.URLAddr,
                    URLID = u.DataSyncKey,
                    URLType = u.URLType
                }).ToList(),
                ExternalCustomers = customer.ExternalCustomers.Select(e => new ExternalCustomerModel
                {
                    ExternalCustomerId = e.ExternalCustomerID,
                    ExternalSource = e.ExternalSource
                }).ToList()
            };

            // Identifications is not set in the initializer, so the request must already create
            // that list. A customer with only a primary ID still yields three entries, the other
            // two carrying whatever its secondary and tertiary fields hold.
            request.Identifications.Add(new IdentificationModel { IdentificationNumber = customer.PrimaryIDNumber, IdentificationType = CustomerIdentificationType.Primary, IdentificationSource = customer.PrimaryIDSource, IdentificationExpiration = customer.PrimaryIDExpiration });
            // The type comes from the enum constant, not from the data, so an empty slot is still
            // tagged by its position.
            request.Identifications.Add(new IdentificationModel { IdentificationNumber = customer.SecondaryIDNumber, IdentificationType = CustomerIdentificationType.Secondary, IdentificationSource = customer.SecondaryIDSource, IdentificationExpiration = customer.SecondaryIDExpiration });
            request.Identifications.Add(new IdentificationModel { IdentificationNumber = customer.TertiaryIDNumber, IdentificationType = CustomerIdentificationType.Tertiary, IdentificationSource = customer.TertiaryIDSource, IdentificationExpiration = customer.TertiaryIDExpiration });

            // The returned request shares no list with the customer, so later changes to the
            // customer's collections do not reach it.
            return request;
        }
    }
}
