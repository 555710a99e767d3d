/*
 * Read-only report row for one membership payment. MemberCardId is hidden and shown as text
 * through MembershipCardIdStr. Footer aggregates count rows by membership name and sum payment
 * amounts. Payment date and amount carry display formats.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;

namespace AxisBusinessService.Model.Membership
{
    /// <summary>
    /// Model class for Listing Membership Payments
    /// </summary>
    public class ListMembershipPaymentsModel
    {
        /// <summary>
        /// MemberCardId is nullable, and the visible Customer ID column is derived from it.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long? MemberCardId { get; set; }
        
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

        [Display(Name = "Payment Date", Description = "Date of Membership Payment")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime PaymentDate { get; set; }

        [Display(Name = "Payment Amount", Description = "Membership Payment Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal PaymentAmount { get; set; }

        [Display(Name = "Approval Code", Description = "Approval Code from Credit Card Payment")]
        public string ApprovalCode { get; set; }

        [Display(Name = "CC Last Four", Description = "Last Four Digits of the Credit Card Number")]
        public string CcLastFour { get; set; }
    }
}
