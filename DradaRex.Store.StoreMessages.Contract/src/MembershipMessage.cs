/*
 * Outbound message defining a membership plan for a store. It holds the name, terms, cost and
 * optional length, the number of additional family members, and the recurring billing settings. It
 * also holds optional class and range discount percentages, a multistore opt-in flag, and an
 * optional ProductMessage.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class MembershipMessage : AxisStoreDistributableOutboundMessage
    {
        public Guid MembershipId { get; set; }
        public int StoreId { get; set; }
        public string MembershipName { get; set; }
        public string MembershipTerms { get; set; }
        public decimal MembershipCost { get; set; }
        public int? MembershipLength { get; set; }

        public int AdditionalFamilyMembers { get; set; }
        public decimal RecurringMonthlyAmount { get; set; }
        public int DaysDelayForRecurring { get; set; }
        public int? MonthsToContractExpiration { get; set; }
        public decimal? ClassDiscountPercentage { get; set; }
        public decimal? RangeDiscountPercentage { get; set; }
        public bool IsRecurring { get; set; }
        public int? BillingCycle { get; set; }
        public bool Active { get; set; }
        public int? OriginatingStoreId { get; set; }
        public bool IsMultistoreOptIn { get; set; }
        public ProductMessage Product { get; set; }

        /// <summary>
        /// Product may be null here; it is then written as an empty value.
        /// </summary>
        public override string ToString()
        {
            // Writes the ID, the name and the product summary. Product?.ToString() reaches
            // ProductMessage.ToString, which reads CommonData, so a Product that is set but has a
            // null CommonData throws here.
            return string.Format("Membership Id: {0}; Membership Name: {1}; Product - {2}; {3}",
                MembershipId.ToString(), 
                MembershipName,
                Product?.ToString(),
                base.ToString());
        }
    }
}
