/*
 * One customer's enrollment in a membership, with start and expiration dates and optional
 * suspension window.
 */
using System;

namespace UIModels.DataSync
{
    public class MembershipMemberMessageRequest
    {
        public Guid MembershipMemberId { get; set; }
        public Guid MembershipId { get; set; }
        public Guid CustomerId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime Expiration { get; set; }
        /// <summary>
        /// Nullable Guid pointing to another member record; null leaves no primary member set.
        /// </summary>
        public Guid? PrimaryMemberId { get; set; }
        public bool DeclinedPaymentSuspension { get; set; }
        public DateTime? SuspensionStartDate { get; set; }
        public DateTime? SuspensionEndDate { get; set; }
        /// <summary>
        /// Optional link to an earlier enrollment record of the same kind.
        /// </summary>
        public Guid? PreviousMembershipMemberId { get; set; }
        public int? OriginatingStoreId { get; set; }
        public bool Active { get; set; }
    }
}
