/*
 * Represents one customer record in a merge decision, with its identity and contact fields and the
 * role chosen for it.
 */
using System;

namespace AxisBusinessService.Model.CustomerAdminModels
{
    public class CustomerMergeModel
    {
        /// <summary>
        /// The three flags are independent booleans, so nothing here stops more than one from being
        /// true or all from being false.
        /// </summary>
        public bool IsPrimary { get; set; }
        public bool IsDuplicate { get; set; }
        public bool IsNotDuplicate { get; set; }

        public int StoreID { get; set; }
        public int CustomerID { get; set; }
        public Guid DataSyncKey { get; set; }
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
    }
}
