/*
 * Outbound message holding one customer's name, identity and note fields. It also holds lists of
 * addresses, emails, phones, URLs, identifications and external customer links. The constructor
 * creates all six lists, so a new message exposes empty collections rather than null. The public
 * setters still let a caller replace any of them.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class CustomerMessage : AxisStoreDistributableOutboundMessage
    {
        public CustomerMessage()
        {
            Addresses = new List<AddressData>();
            Emails = new List<EmailData>();
            Phones = new List<PhoneData>();
            URLs = new List<URLData>();
            Identifications = new List<IdentificationData>();
            ExternalCustomers = new List<ExternalCustomerData>();
        }

        public Guid CustomerID { get; set; }
        public long? MemberCardID { get; set; }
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
        public bool Active { get; set; }
        /// <summary>
        /// A plain int, so it reads 0 when never set.
        /// </summary>
        public int OriginatingStoreId { get; set; }
        public List<AddressData> Addresses { get; set; }
        public List<EmailData> Emails { get; set; }
        public List<PhoneData> Phones { get; set; }
        public List<URLData> URLs { get; set; }
        public List<IdentificationData> Identifications { get; set; }
        public List<ExternalCustomerData> ExternalCustomers { get; set; }

        /// <summary>
        /// Writes only the CustomerID in D format and the first and last names before the base
        /// class's text. A null name is written as empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("CustomerID:{0:D}; First:{1}; Last:{2}; {3}",
                CustomerID,
                FirstName,
                LastName,
                base.ToString());
        }
    }
}
