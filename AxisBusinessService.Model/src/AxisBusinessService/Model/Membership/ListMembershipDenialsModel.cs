/*
 * Read-only report row for a denied membership card payment. The raw MemberCardId and PhoneNumber
 * are hidden from generated columns and reach the grid only through computed strings built on each
 * read. ColumnGeneration counts rows by membership name and sums payment amounts in the footer.
 */
using System.ComponentModel.DataAnnotations;
using Axis.Shared.Common.Helpers;
using AxisCommonModel.Attributes;

namespace AxisBusinessService.Model.Membership
{
    using System;

    public class ListMembershipDenialsModel
    {
        [Display(AutoGenerateField = false)]
        public long? MemberCardId { get; set; }

        /// <summary>
        /// The raw phone string is hidden, and the grid shows the parsed form from
        /// ContactPhoneDisplay instead.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string PhoneNumber { get; set; }

        [Display(Name = "Membership Name", Description = "Membership Name")]
        [ColumnGeneration(AggregateType = "Count")]
        public string MembershipName { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Customer ID", Description = "Customer ID from the Customer Record")]
        public string MembershipCardIdStr { get { return MemberCardId.ToString(); } }

        [Display(Name = "Alias ID", Description = "Customer's Alias ID")]
        public string AliasId { get; set; }

        [Display(Name = "CC Process Date", Description = "Date of Credit Card Process")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime ProcessDate { get; set; }

        [Display(Name = "Payment Amount", Description = "Payment Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal PaymentAmount { get; set; }

        [Display(Name = "Denial Code", Description = "Denial Code from Credit Card Payment")]
        public string DenialCode { get; set; }

        [Display(Name = "CC Last Four", Description = "Last Four Digits of the Credit Card Number")]
        public string CcLastFour { get; set; }

        [Display(Name = "Phone", Description = "Customer's Phone Number")]
        public string ContactPhoneDisplay { get { return PhoneParser.Parse(PhoneNumber); } }
    }
}
