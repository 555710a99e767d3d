/*
 * Customer name, address and card fields for recurring membership billing, plus the membership
 * start date and the billing start date.
 */
namespace AxisBusinessService.Model.Membership
{
    using System;

    public class RecurringBillingInfo
    {
        public DateTime MembershipStartDate { get; set; }
        public DateTime RecurringBillingStartDate { get; set; }
        public string CustomerAddress { get; set; }
        public string FirstName { get; set; }
        public string MiddleInitial { get; set; }
        public string LastName { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerState { get; set; }
        public string CustomerZip { get; set; }
        public string CustomerNumberClear { get; set; }
        public string LastFour { get; set; }
        /// <summary>
        /// The expiration is kept as a string, so its format is whatever the caller supplies.
        /// </summary>
        public string CustomerExpiration { get; set; }
    }
}
