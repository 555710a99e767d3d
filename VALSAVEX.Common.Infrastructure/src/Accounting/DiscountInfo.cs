/*
 * Holds the result of a discount lookup: the chosen type, reason and new price, plus the best
 * dollar, dollar-above-average-cost, percent and percent-above-average-cost candidates. Each
 * candidate has a description and the membership and incentive identifiers it came from. The class
 * has no behavior; callers fill and read the properties.
 */
namespace VALSAVEX.Common.Infrastructure.Accounting
{
    public class DiscountInfo
    {
        public string DiscountType { get; set; }
        public string DiscountReason { get; set; }
        public decimal NewPrice { get; set; }

        public decimal HighestDollarDiscount { get; set; }

        public decimal HighestDollarAboveAverageCostDiscount { get; set; }

        public decimal HighestPercentAboveAverageCostDiscount { get; set; }

        public string DollarDescription { get; set; }

        public string DollarAboveDescription { get; set; }

        public string PercentAboveDescription { get; set; }

        public decimal HighestPercentageDiscount { get; set; }

        public string PercentDescription { get; set; }

        /// <summary>
        /// Nullable, so a missing class or range discount can be told apart from a zero percent.
        /// </summary>
        public decimal? ClassPercentDiscount { get; set; }
        public decimal? RangePercentDiscount { get; set; }

        public int? MembershipIncentiveID { get; set; }
        public int? MembershipID { get; set; }

        public int? DollarMembershipIncentiveId { get; set; }

        public int? DollarMembershipId { get; set; }

        public int? DollarAboveMembershipIncentiveId { get; set; }

        public int? DollarAboveMembershipId { get; set; }

        public int? PercentMembershipIncentiveId { get; set; }

        public int? PercentMembershipId { get; set; }

        public int? PercentAboveMembershipIncentiveId { get; set; }

        public int? PercentAboveMembershipId { get; set; }

        public int? ClassPercentMembershipId { get; set; }

        public int? RangePercentMembershipId { get; set; }

        public byte MembershipIncentiveType { get; set; }
    }
}
