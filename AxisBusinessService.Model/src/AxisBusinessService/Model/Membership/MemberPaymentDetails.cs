/*
 * Payment schedule for one membership. It extends BaseModel with the membership id, recurring
 * start, last payment and due dates, and the payment amount.
 */
namespace AxisBusinessService.Model.Membership
{
    using System;
    using DataModels;

    public class MemberPaymentDetails : BaseModel
    {
        public int MembershipId { get; set; }
        public DateTime RecurringStartDate { get; set; }
        public DateTime LastPaymentDate { get; set; }
        public DateTime DueDate { get; set; }
        public decimal PaymentAmount { get; set; }
    }
}
