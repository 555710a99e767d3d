/*
 * Holds one row of the membership report: fields set from outside, plus read-only properties
 * derived from them each time they are read. Status and the expiration text both compare
 * MembershipExpirationDate with DateTime.Now at the moment of reading, so the same row can show
 * different values across reads. The Display attributes decide which members become grid columns
 * and under what headings. The raw IDs, flags, expiration date and card expiry are hidden, and
 * they appear only through computed text properties.
 */
using AxisCommonModel.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace AxisCommonModel.Memberships
{
    /// <summary>
    /// One row of the membership report. Its status and expiration text are computed from the
    /// stored dates and flags.
    /// </summary>
    public class MembershipReportModel
    {
        #region AutoGenerate = False
        /// <summary>
        /// Although it has a Name and Description, AutoGenerateField = false keeps this member out
        /// of generated columns, so the "Store Name" heading is never shown from it.
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Store Name", Description = "Store Name")]
        public int StoreID { get; set; }

        [Display(AutoGenerateField = false)]
        public int MembershipID { get; set; }

        [Display(AutoGenerateField = false)]
        public int MembershipMemberId { get; set; }

        [Display(AutoGenerateField = false)]
        public int? PrimaryMemberId { get; set; }

        /// <summary>
        /// This is hidden, so the visible "Customer ID" heading comes from MembershipCardIDStr
        /// below, which holds the membership card number and not this value.
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Customer ID")]
        public int CustomerID { get; set; }
        #endregion

        [Display(Name = "Membership Name", Description = "Membership Name")]
        [ColumnGeneration(AggregateType = "Count")]
        public string MembershipName { get; set; }

        [Display(Name = "Membership Type", Description = "Nonrecurring or Recurring")]
        public string MembershipType { get; set; }

        [Display(AutoGenerateField = false)]
        public bool IsSuspended { get; set; }

        [Display(AutoGenerateField = false)]
        public bool HasMissedPayment { get; set; }

        /// <summary>
        /// It has no setter, so the status cannot be assigned; set MembershipExpirationDate,
        /// HasMissedPayment and IsSuspended instead.
        /// </summary>
        [Display(Name = "Status", Description = "Membership Status")]
        [ColumnGeneration(FooterText = "Totals")]
        public string Status
        {
            // Order matters: an expired membership reads "Expired" even if it is also
            // missed-payment or manually suspended, and a missed payment outranks a manual
            // suspension.
            get
            {
                // A row built earlier can move to "Expired" later. The sentinel expiration that
                // MembershipExpirationDateString reads as "Unlimited" is never earlier than now,
                // so such rows fall through to the flag checks.
                if (MembershipExpirationDate < DateTime.Now)
                    return "Expired";

                if (HasMissedPayment)
                    return "Suspended - Missed Payment";

                // For example, a row that is not expired, with HasMissedPayment false and
                // IsSuspended true, gives "Suspended - Manual"; with both flags false it gives
                // "Active".
                return IsSuspended ? "Suspended - Manual" : "Active";
            }
        }

        [Display(Name = "Amt Due", Description = "Membership Amount Due")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal AmtDue { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(AutoGenerateField = false)]
        public long? MembershipCardID { get; set; }

        /// <summary>
        /// Shown under the "Customer ID" heading. A null card ID gives an empty string.
        /// </summary>
        [Display(Name = "Customer ID", Description = "Customer ID from the Customer Record")]
        public string MembershipCardIDStr => MembershipCardID.ToString();

        [Display(Name = "Alias ID", Description = "Customer's Alias ID")]
        public string AliasID { get; set; }

        [Display(Name = "Start Date", Description = "Membership Start Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime MembershipStartDate { get; set; }

        /// <summary>
        /// Hidden from the grid, this one value drives both Status and the Expiration text.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime MembershipExpirationDate { get; set; }

        [Display(Name = "Expiration", Description = "Membership Expiration Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public string MembershipExpirationDateString
        {
            // The sentinel text matches any value in the last second of 12/31/9999, whatever the
            // fraction of a second, because the format drops fractions; DateTime.MaxValue is one
            // such value. Other dates come back in the current culture's short date pattern, not
            // the MM/dd/yyyy of the DisplayFormat attribute.
            get
            {
                // Compared as text in a fixed invariant format, so the result does not depend on
                // the current culture.
                if (MembershipExpirationDate.ToString("MM/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) == "12/31/9999 11:59:59 PM")
                    return "Unlimited";

                // Compared with the current time, not today's date, so a membership expiring today
                // at midnight already reads "Expired".
                return MembershipExpirationDate >= DateTime.Now ? MembershipExpirationDate.ToShortDateString() : "Expired";
            }
        }
 
        [Display(Name = "Address", Description = "Customer's Street Address")]
        public string Address { get; set; }

        [Display(Name = "City", Description = "Customer's City")]
        public string City { get; set; }

        [Display(Name = "State", Description = "Customer's State")]
        public string State { get; set; }

        [Display(Name = "County", Description = "Customer's County")]
        public string County { get; set; }

        [Display(Name = "Zip", Description = "Customer's Zipcode")]
        public string Zip { get; set; }

        [Display(Name = "Country", Description = "Customer's Country")]
        public string Country { get; set; }

        [Display(Name = "Phone", Description = "Customer's Phone Number")]
        public string Phone { get; set; }

        [Display(Name = "Email", Description = "Customer's Email")]
        public string Email { get; set; }

        [Display(Name = "CC Last Four", Description = "Last Four Digits of the Credit Card Number")]
        public string CCLastFour { get; set; }

        /// <summary>
        /// Raw card expiry, hidden and read only through CCExpDateFormat.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string CCExpDate { get; set; }

        /// <summary>
        /// A non-blank value needs at least four characters: characters 0-1 and 2-3 are joined with
        /// a slash, so "abcd" gives "ab/cd", and anything after the fourth character is dropped. A
        /// shorter non-blank value makes Substring throw ArgumentOutOfRangeException, while null,
        /// empty or whitespace gives an empty string.
        /// </summary>
        [Display(Name = "CC Expiration", Description = "Credit Card Expiration Date")]
        public string CCExpDateFormat => string.IsNullOrWhiteSpace(CCExpDate) 
            ? "" 
            : CCExpDate.Substring(0, 2) + "/" + CCExpDate.Substring(2, 2);
    }
}
