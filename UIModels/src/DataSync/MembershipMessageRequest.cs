/*
 * Membership plan definition: cost, length, family member allowance, recurring billing settings,
 * class and range discount percentages, multistore opt-in and a nested product message.
 */
using System;

namespace UIModels.DataSync
{
    public class MembershipMessageRequest
    {
        public Guid MembershipId { get; set; }
        public int StoreId { get; set; }
        public string MembershipName { get; set; }
        public string MembershipTerms { get; set; }
        public decimal MembershipCost { get; set; }
        /// <summary>
        /// Nullable, so a plan can be sent without a length.
        /// </summary>
        public int? MembershipLength { get; set; }
        public int AdditionalFamilyMembers { get; set; }
        /// <summary>
        /// Recurring settings are plain values here and are not tied to IsRecurring by this class.
        /// </summary>
        public decimal RecurringMonthlyAmount { get; set; }
        public int DaysDelayForRecurring { get; set; }
        public int? MonthsToContractExpiration { get; set; }
        /// <summary>
        /// Both discount percentages are nullable and may be absent independently.
        /// </summary>
        public decimal? ClassDiscountPercentage { get; set; }
        public decimal? RangeDiscountPercentage { get; set; }
        public bool IsRecurring { get; set; }
        public int? BillingCycle { get; set; }
        public bool Active { get; set; }
        public int? OriginatingStoreId { get; set; }
        public bool IsMultistoreOptIn { get; set; }
        public ProductMessageRequest Product { get; set; }
    }
}
