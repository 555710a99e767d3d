using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Emails
{
    public class MembershipExpirationEmailModel
    {
        [Display(Name = "Company Name")]
        public string CompanyName { get; set; }
        [Display(Name = "Customer First Name")]
        public string CustomerFirstName { get; set; }
        [Display(Name = "Customer Last Name")]
        public string CustomerLastName { get; set; }
        [Display(Name = "Membership Name")]
        public string MembershipName { get; set; }
        /// <summary>
        /// One-time and recurring prices are separate decimals.
        /// </summary>
        [Display(Name = "Membership Price")]
        public decimal MembershipPrice { get; set; }
        [Display(Name = "Membership Recurring Price")]
        public decimal MembershipRecurringPrice { get; set; }
        [Display(Name = "Membership Expiration")]
        public DateTime MembershipExpiration { get; set; }
        /// <summary>
        /// MembershipLength is a plain int with no unit stated, while the billing cycle label says
        /// months.
        /// </summary>
        [Display(Name = "Membership Length")]
        public int MembershipLength { get; set; }
        [Display(Name = "Membership Start Date")]
        public DateTime MembershipStartDate { get; set; }
        [Display(Name = "Recurring Billing Cycle (In Months)")]
        public int MembershipBillingCycle { get; set; }

        /// <summary>
        /// Keyed by the membership member id rather than by a payment id.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int MembershipMemberID { get; set; }
        [Display(AutoGenerateField = false)]
        public int CustomerID { get; set; }
        [Display(AutoGenerateField = false)]
        public string PreferredEmail { get; set; }
    }
}
