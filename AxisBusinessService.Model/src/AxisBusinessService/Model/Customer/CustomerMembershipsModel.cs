/*
 * Describes one customer membership as a grid row, and works out a display status and an
 * expiration label from the stored expiration date and the suspension flags. DataAnnotations
 * attributes supply column headers, descriptions and display formats. Fields marked
 * AutoGenerateField false hold identifiers and the raw inputs that the computed properties read,
 * and they are not shown as columns. Status and MembershipExpirationDateString read the clock on
 * every access, so the same object can report differently over time.
 */
using AxisCommonModel.Attributes;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace AxisBusinessService.Model.Customer
{
    public class CustomerMembershipsModel
    {
        [Display(Name = "Membership Name",
            Description = "Membership Name")]
        [ColumnGenerationAttribute(AggregateType="Count")]
        public string MembershipName { get; set; }

        [Display(Name = "Membership Type",
            Description = "Nonrecurring or Recurring")]
        public string MembershipType { get; set; }

        [Display(Name = "Status",
            Description = "Membership Status")]
        [ColumnGenerationAttribute(FooterText="Totals")]
        public string Status
        {
            // The checks run in a fixed order and the first match wins: a membership past its
            // expiration date reads "Expired" even with a missed payment or a manual suspension,
            // and a missed payment outranks a manual suspension. For example, IsSuspended true
            // with HasMissedPayment true gives "Suspended - Missed Payment".
            get
            {
                // The comparison is against local DateTime.Now. Status has no "Unlimited" case, so
                // a 9999 year-end date never passes this test and falls through to the later
                // checks.
                if (MembershipExpirationDate < DateTime.Now)
                {
                    return "Expired";
                }

                if (HasMissedPayment)
                {
                    return "Suspended - Missed Payment";
                }

                if (IsSuspended)
                {
                    return "Suspended - Manual";
                }

                return "Active";
            }
        }

        [Display(Name = "Amt Due",
            Description = "Membership Amount Due")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGenerationAttribute(AggregateType = "Sum")]
        public decimal AmtDue { get; set; }

        [Display(Name = "Start Date",
            Description = "Membership Start Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime MembershipStartDate { get; set; }

        [Display(Name = "Expiration",
            Description = "Membership Expiration Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public string MembershipExpirationDateString
        {
            get
            {
                // The date is compared as text in a fixed invariant format, so the result does not
                // depend on the current culture. Only a date whose formatted output matches this
                // string exactly is shown as "Unlimited".
                if (MembershipExpirationDate.ToString("MM/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) == "12/31/9999 11:59:59 PM")
                {
                    return "Unlimited";
                }
                
                // This is the same expiry test as in Status, so the two properties agree on
                // "Expired". After it, ToShortDateString formats the date with the current
                // culture, because the DisplayFormat attribute does not apply inside the getter.
                if (MembershipExpirationDate < DateTime.Now)
                {
                    return "Expired";
                }

                return MembershipExpirationDate.ToShortDateString();
            }
        }

        [Display(Name = "Suspend Start Date",
            Description = "Membership Suspend Start Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? SuspendedStartDate { get; set; }

        [Display(Name = "Suspend End Date",
            Description = "Membership Suspend End Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? SuspendedEndDate { get; set; }

        [Display(AutoGenerateField = false)]
        public int MembershipId { get; set; }

        [Display(AutoGenerateField = false)]
        public int MembershipMemberId { get; set; }

        [Display(AutoGenerateField = false)]
        public int? PrimaryMemberId { get; set; }

        [Display(AutoGenerateField = false)]
        public int CustomerId { get; set; }

        [Display(AutoGenerateField = false)]
        public bool IsSuspended { get; set; }

        [Display(AutoGenerateField = false)]
        public bool HasMissedPayment { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime MembershipExpirationDate { get; set; }
    }
}
