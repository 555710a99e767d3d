/*
 * Carries one customer for data sync: company and store ids, names, dates, three identity
 * documents and an active flag, plus child collections of addresses, emails, phones, URLs and
 * external customer links.
 */
using System;
using System.Collections.Generic;

namespace AxisBusinessService.Implementation.DataSync.Model
{
    public class DataSyncCustomer
    {
        public int CompanyID { get; set; }
        public int StoreID { get; set; }
        /// <summary>
        /// A Guid, like the ID fields of the other DataSync child types, rather than a
        /// server-generated integer key.
        /// </summary>
        public Guid DataSyncKey { get; set; }

        /// <summary>
        /// Nullable, so a customer without a member card stays valid.
        /// </summary>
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
        /// A separate field from StoreID, so the store where the customer was created can differ
        /// from the store that sends the record.
        /// </summary>
        public int OriginatingStoreId { get; set; }

        public string PrimaryIDNumber { get; set; }
        public string PrimaryIDSource { get; set; }
        public DateTime? PrimaryIDExpiration { get; set; }
        public string SecondaryIDNumber { get; set; }
        public string SecondaryIDSource { get; set; }
        public DateTime? SecondaryIDExpiration { get; set; }
        public string TertiaryIDNumber { get; set; }
        public string TertiaryIDSource { get; set; }
        public DateTime? TertiaryIDExpiration { get; set; }

        /// <summary>
        /// None of these collections is initialized here, so any of them may be null and readers
        /// must check.
        /// </summary>
        public IEnumerable<DataSyncAddress> Addresses { get; set; }
        public IEnumerable<DataSyncEmail> Emails { get; set; }
        public IEnumerable<DataSyncPhone> Phones { get; set; }
        public IEnumerable<DataSyncURL> URLs { get; set; }
        public IEnumerable<DataSyncExternalCustomer> ExternalCustomers { get; set; }
    }
}
