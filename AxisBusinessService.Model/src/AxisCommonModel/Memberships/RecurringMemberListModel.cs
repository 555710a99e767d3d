/*
 * Holds one row of the recurring member list: customer, card and payment fields set from outside,
 * plus read-only text properties derived from them when read. The expiration text and card expiry
 * are built the same way as in MembershipReportModel. As there, the visible "Customer ID" column
 * carries the membership card number and not CustomerID.
 */
using AxisCommonModel.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace AxisCommonModel.Memberships
{
    /// <summary>
    /// One row of the recurring member list. The fields with AutoGenerateField = false stay off the
    /// grid but remain available to code.
    /// </summary>
    public class RecurringMemberListModel
    {
        #region AutoGenerate = False
        /// <summary>
        /// Like the other members in this region, it has a Name, but AutoGenerateField = false
        /// keeps it out of generated columns.
        /// </summary>
        [Display(Name = "Store ID", AutoGenerateField = false)]
        public int StoreID { get; set; }

        [Display(AutoGenerateField = false)]
        public int MembershipID { get; set; }

        [Display(AutoGenerateField = false)]
        public int MembershipMemberID { get; set; }

        [Display(AutoGenerateField = false)]
        public int MembershipStatID { get; set; }
        
        /// <summary>
        /// Hidden; the shown "Customer ID" heading belongs to MembershipCardIDStr, the card number.
        /// </summary>
        [Display(Name = "Customer ID", AutoGenerateField = false)]
        public int CustomerID { get; set; }
        #endregion

        [Display(Name = "Membership Name", Description = "Membership Name")]
        [ColumnGeneration(AggregateType = "Count")]
        public string MembershipName { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "CC Last Name", Description = "Last Name on Card")]
        public string CCLastName { get; set; }

        [Display(Name = "CC First Name", Description = "First Name on Card")]
        public string CCFirstName { get; set; }
 
        /// <summary>
        /// Hidden; shown as text through MembershipCardIDStr.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long? MembershipCardID { get; set; }

        /// <summary>
        /// Shown under the "Customer ID" heading. A null card ID gives an empty string.
        /// </summary>
        [Display(Name = "Customer ID", Description = "Customer ID from the Customer Record")]
        public string MembershipCardIDStr => MembershipCardID.ToString();

        [Display(Name = "Start Date", Description = "Membership Start Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime MembershipStartDate { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime MembershipExpirationDate { get; set; }

        [Display(Name = "Expiration", Description = "Membership Expiration Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public string MembershipExpirationDateString
        {
            // Because the check uses the current time and not the date alone, a row read later in
            // the day than its expiration moment already reads "Expired". The date text that is
            // shown follows the current culture, not the DisplayFormat pattern.
            get
            {
                // Text match in a fixed invariant format, as in MembershipReportModel.
                // Dates that are past the current time read "Expired".
                if (MembershipExpirationDate.ToString("MM/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) == "12/31/9999 11:59:59 PM") return "Unlimited";
                return MembershipExpirationDate >= DateTime.Now ? MembershipExpirationDate.ToShortDateString() : "Expired";
            }
        }
        
        /// <summary>
        /// Nullable, so a member with no recorded payment has no value here, unlike the
        /// non-nullable DateDue.
        /// </summary>
        [Display(Name = "Last Payment Date", Description = "Date of Last Membership Payment")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? LastPayment { get; set; }

        [Display(Name = "Date Due", Description = "Membership Date Due")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime DateDue { get; set; }

        [Display(Name = "Payment Amount", Description = "Membership Payment Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal PaymentAmount { get; set; }

        [Display(Name = "House Acct Balance", Description = "House Account Balance")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal AccountBalance { get; set; }

        [Display(Name = "CC Last Four", Description = "Last Four Digits of the Credit Card Number")]
        public string CCLastFour { get; set; }

        /// <summary>
        /// Raw card expiry, hidden and read only through CCExpDateFormat.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string CCExpDate { get; set; }

        /// <summary>
        /// This uses the same split as MembershipReportModel: a non-blank value needs at least four
        /// characters, "abcd" becomes "ab/cd" and extra characters are dropped. A shorter value
        /// makes Substring throw, and a blank value gives an empty string.
        /// </summary>
        [Display(Name = "CC Expiration", Description = "Credit Card Expiration Date")]
        public string CCExpDateFormat => string.IsNullOrWhiteSpace(CCExpDate)
            ? ""
            : CCExpDate.Substring(0, 2) + "/" + CCExpDate.Substring(2, 2);
    }
}
