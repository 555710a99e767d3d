using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Emails
{
    public class MembershipDeclinedEmailModel
    {
        [Display(Name = "Company Name")]
        public string CompanyName { get; set; }
        [Display(Name = "Customer First Name")]
        public string CustomerFirstName { get; set; }
        [Display(Name = "Customer Last Name")]
        public string CustomerLastName { get; set; }
        [Display(Name = "Membership Name")]
        public string MembershipName { get; set; }
        [Display(Name = "Membership Price")]
        public decimal MembershipPrice { get; set; }
        [Display(Name = "Membership Recurring Price")]
        public decimal MembershipRecurringPrice { get; set; }
        [Display(Name = "Membership Expiration")]
        public DateTime MembershipExpiration { get; set; }
        [Display(Name = "Membership Length")]
        public int MembershipLength { get; set; }
        [Display(Name = "Membership Start Date")]
        public DateTime MembershipStartDate { get; set; }
        /// <summary>
        /// The billing cycle is a month count, per its label.
        /// </summary>
        [Display(Name = "Recurring Billing Cycle (In Months)")]
        public int MembershipBillingCycle { get; set; }
        [Display(Name = "CC Last Four")]
        public string CreditCardLastFour { get; set; }
        [Display(Name = "CC Process Date")]
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// Count is the number of declines, shown under the CC Decline Count label.
        /// </summary>
        [Display(Name = "CC Decline Count")]
        public int Count { get; set; }

        [Display(AutoGenerateField = false)]
        public int MembershipRecurringPaymentID { get; set; }
        [Display(AutoGenerateField = false)]
        public int CustomerID { get; set; }
        [Display(AutoGenerateField = false)]
        public string PreferredEmail { get; set; }
        /// <summary>
        /// Several recurring payment ids can be carried alongside the single
        /// MembershipRecurringPaymentID; nothing here checks that it is among them.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public IEnumerable<int> GroupedRecurringPaymentIDs { get; set; }
    }
}
