/*
 * Membership incentive with a description, an optional dollar discount, a percentage discount and
 * a type code, tied to a membership.
 */
using System;

namespace UIModels.DataSync
{
    public class MembershipIncentiveMessageRequest
    {
        public bool Active { get; set; }
        public int CompanyId { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Nullable, while PercentageDiscount is not, so only the dollar amount can be absent.
        /// </summary>
        public decimal? DollarDiscount { get; set; }
        public byte IncentiveType { get; set; }
        public Guid MembershipIncentiveId { get; set; }
        public Guid MembershipId { get; set; }
        public decimal PercentageDiscount { get; set; }
        public int StoreId { get; set; }
    }
}
