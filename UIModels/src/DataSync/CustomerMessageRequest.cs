/*
 * Full customer record: identity and name fields, tax and license identifiers, a member card, and
 * child lists of addresses, emails, phones, URLs, identifications and external customer links.
 */
using System;
using System.Collections.Generic;

namespace UIModels.DataSync
{
    public class CustomerMessageRequest
    {
        /// <summary>
        /// Every child list is created empty here, so readers can iterate each without a null
        /// check.
        /// </summary>
        public CustomerMessageRequest()
        {
            Addresses = new List<AddressModel>();
            Emails = new List<EmailModel>();
            Phones = new List<PhoneModel>();
            URLs = new List<URLModel>();
            Identifications = new List<IdentificationModel>();
            ExternalCustomers = new List<ExternalCustomerModel>();
        }

        public Guid CustomerID { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string Gender { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string CompanyName { get; set; }
        public string AliasID { get; set; }
        public string TaxID { get; set; }
        public string FFL { get; set; }
        public string Note { get; set; }
        public long? MemberCardID { get; set; }
        public bool Active { get; set; }

        /// <summary>
        /// Plain int, unlike the nullable store ids on other messages, so an unset value reads as
        /// 0.
        /// </summary>
        public int OriginatingStoreId { get; set; }

        public List<AddressModel> Addresses { get; set; }
        public List<EmailModel> Emails { get; set; }
        public List<PhoneModel> Phones { get; set; }
        public List<URLModel> URLs { get; set; }
        public List<IdentificationModel> Identifications { get; set; }
        public List<ExternalCustomerModel> ExternalCustomers { get; set; }

        /// <summary>
        /// Short text for logs that shows only the key and names.
        /// </summary>
        public override string ToString()
        {
            // Format D writes the Guid as 32 hex digits in hyphenated groups, and a null name
            // prints as empty, giving "CustomerID:<guid>; First:; Last:".
            return string.Format("CustomerID:{0:D}; First:{1}; Last:{2}", CustomerID, FirstName, LastName);
        }
    }
}
