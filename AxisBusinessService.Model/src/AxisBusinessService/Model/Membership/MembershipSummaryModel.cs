/*
 * Report row summarising one membership over a date range. Stored counts and nullable sales
 * figures feed computed columns: TotalSales, GP $ and GP %, and the net gained or lost count and
 * percent. GroupName places the columns under "Memberships", "Membership Details" and "Current
 * Membership Details" headers. ColumnGeneration asks for Count or Sum footer aggregates.
 * MembershipSummarySalesDetails holds nullable sales, discount, COGS, transaction and fee figures
 * keyed by MembershipID.
 */
using System.ComponentModel.DataAnnotations;
using Axis.Shared.Common.Helpers;
using AxisCommonModel.Attributes;

namespace AxisBusinessService.Model.Membership
{
    public class MembershipSummaryModel
    {
        /// <summary>
        /// This count is hidden from the grid, and none of the computed properties here use it.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int EndOfDateRangeMembershipCount { get; set; }

        [Display(AutoGenerateField = false)]
        public int MembershipID { get; set; }

        [Display(Name = "Membership Name", Description = "Membership Name", GroupName = "")]
        [ColumnGeneration(AggregateType = "Count")]
        public string MembershipName { get; set; }

        /// <summary>
        /// The start-of-range count is the divisor for PercentNetGainedLost.
        /// </summary>
        [Display(Name = "# of Memberships", Description = "Number of Memberships at the start of the date range", GroupName = "Memberships")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int StartOfDateRangeMembershipCount { get; set; }

        [Display(Name = "TRX Sales", Description = "Transaction Sales", GroupName = "Membership Details")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? TransactionSales { get; set; }

        [Display(Name = "Membership Fees", Description = "Membership Fees", GroupName = "Membership Details")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? MembershipFees { get; set; }

        [Display(Name = "Total Sales", Description = "Total Sales before Taxes minus Any Discounts", GroupName = "Membership Details")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? TotalSales
        {
            get
            {
                var trxSales = TransactionSales;
                var memFees = MembershipFees;
                // TotalSales is null when either part is null, so missing data is not shown as a
                // partial total. Example: 120.00 + 30.00 = 150.00. GetValueOrDefault only unwraps
                // values already checked as non-null.
                return trxSales == null || memFees == null
                    ? null
                    : trxSales.GetValueOrDefault() + memFees.GetValueOrDefault();
            }
        }

        [Display(Name = "Discounts", Description = "Discount Amount (i.e. Manual Override, Sales Events, Membership, etc.)", GroupName = "Membership Details")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? Discounts { get; set; }

        /// <summary>
        /// GP $ hands TotalSales and TotalCOGS to FieldCalculations.GrossProfitDollars, and it is
        /// null whenever any input is missing.
        /// </summary>
        [Display(Name = "GP $", Description = "GP $ = Total Sales minus COGS", GroupName = "Membership Details")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? GPDollar
        {
            get
            {
                // TransactionSales, TotalSales and TotalCOGS are all checked here, because
                // .Value on a null nullable throws.
                if (TransactionSales == null || TotalSales == null || TotalCOGS == null)
                    return null;

                return FieldCalculations.GrossProfitDollars(TotalSales.Value, TotalCOGS.Value);
            }
        }

        [Display(Name = "GP %", Description = "GP % = GP $ divided by Total Sales", GroupName = "Membership Details")]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        public decimal? GPPercent
        {
            get
            {
                // This is the same null guard as GPDollar, so both GP columns go blank together
                // when any input is missing.
                if (TransactionSales == null || TotalSales == null || TotalCOGS == null) return null;

                return FieldCalculations.GrossProfitPercent(TotalSales.Value, TotalCOGS.Value);
            }
        }

        /// <summary>
        /// TotalCOGS is hidden from the grid but still feeds both GP columns.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal? TotalCOGS { get; set; }

        [Display(Name = "# of TRX", Description = "Number of Transactions", GroupName = "Membership Details")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int? NumberOfTransactions { get; set; }

        [Display(Name = "Memberships Gained", Description = "Memberships gained in the date range", GroupName = "Membership Details")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int Gained { get; set; }

        [Display(Name = "Memberships Lost", Description = "Memberships lost in the date range", GroupName = "Membership Details")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int Lost { get; set; }

        [Display(Name = "# Net Gained/Lost", Description = "Net number of Memberships gained or lost in date range", GroupName = "Membership Details")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int NumberNetGainedLost
        {
            get
            {
                // Example: 5 gained and 8 lost gives -3. The result can be negative.
                return Gained - Lost;
            }
        }

        [Display(Name = "% Net Gained/Lost", Description = "# Net Gained/Lost divided by # of Memberships", GroupName = "Membership Details")]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        public decimal PercentNetGainedLost
        {
            get
            {
                // When the start count is zero, the raw net count is returned, which avoids
                // division by zero. Under P2 formatting a net of 3 then displays as 300.00 %.
                if (StartOfDateRangeMembershipCount == 0)
                    return NumberNetGainedLost;
                else
                {
                    // The cast to decimal happens before dividing, which avoids integer division.
                    // Example: -3 / 40 = -0.075, shown as -7.50 %.
                    return (decimal)NumberNetGainedLost / StartOfDateRangeMembershipCount;
                }
            }
        }

        [Display(Name = "# of Active Memberships", Description = "Current active Memberships", GroupName = "Current Membership Details")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int Memberships { get; set; }

        [Display(Name = "Expired Memberships", Description = "Current expired Memberships", GroupName = "Current Membership Details")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int ExpiredMemberships { get; set; }

        [Display(Name = "Suspended Memberships", Description = "Current suspended Memberships", GroupName = "Current Membership Details")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int SuspendedMemberships { get; set; }


        /// <summary>
        /// BillingCycle has no aggregate attribute, so it shows as a plain integer per row with no
        /// footer value.
        /// </summary>
        [Display(Name = "Recurring Billing Cycle (In Months)", Description = "Recurring Billing Cycle \r\nNote: 0 = Non-Recurring", GroupName = "Current Membership Details")]
        public int BillingCycle { get; set; }
    }

    /// <summary>
    /// These are nullable per-membership sales figures keyed by MembershipID. Null means no data,
    /// as opposed to zero.
    /// </summary>
    public class MembershipSummarySalesDetails
    {
        public int MembershipID { get; set; }
        public decimal? TotalSales { get; set; }
        public decimal? Discounts { get; set; }
        public decimal? COGS { get; set; }
        public int? TransactionCount { get; set; }
        public decimal? MembershipFees { get; set; }
    }
}
