/*
 * Carries a customer's identity and contact details, flags about open activity, and lists that
 * link the record to other candidate duplicates.
 */
using System;
using System.Collections.Generic;

namespace AxisBusinessService.Model.CustomerAdminModels
{
    public class CustomerDuplicateListModel
    {
        public int StoreID { get; set; }
        public int CustomerID { get; set; }
        public Guid DataSyncKey { get; set; }
        /// <summary>
        /// Neither list is created here, so both stay null until a caller assigns them.
        /// DuplicateCustomerList nests full records of this same type.
        /// </summary>
        public IList<int> DuplicateCustomeIdList { get; set; }
        public IList<CustomerDuplicateListModel> DuplicateCustomerList { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string Gender { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string County { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// These flags carry no logic here; they hold whatever the code that fills the model sets.
        /// </summary>
        public bool HasSuspendedTransactions { get; set; }
        public bool HasHouseAccounts { get; set; }
        public bool HasRecurringMemberships { get; set; }
        public bool HasRecentFirearmTransactions { get; set; }
    }
}
