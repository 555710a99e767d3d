/*
 * Turns expected weekly sales into reorder levels: a lead-time demand, a minimum that adds safety
 * stock, and a maximum one more lead-time demand above that.
 */
using System;

namespace Axis.Shared.Common.Helpers
{
    public static class SalesCalculator
    {
        public static decimal LeadTimeDemand(decimal estimatedWeeklySales, int leadTime)
        {
            // leadTime counts days, so 14 a week over 10 days gives 2 × 10 = 20.
            decimal dailySales = estimatedWeeklySales / 7;
            return dailySales * leadTime;
        }

        public static int SuggestedMin(decimal estimatedWeeklySales, int leadTime, int departSafetyStockInPercentile)
        {
            decimal leadTimeDemand = LeadTimeDemand(estimatedWeeklySales, leadTime);
            decimal safetyStock = leadTimeDemand*departSafetyStockInPercentile/100;
            // Safety stock is a percent of that demand, so 20 at 50 adds 10, and the sum rounds up
            // to whole units: 30.
            return (int) Math.Ceiling(safetyStock + leadTimeDemand);
        }

        public static int SuggestedMax(decimal estimatedWeeklySales, int leadTime, int departSafetyStockInPercentile)
        {
            decimal leadTimeDemand = LeadTimeDemand(estimatedWeeklySales, leadTime);
            int suggestedMin = SuggestedMin(estimatedWeeklySales, leadTime, departSafetyStockInPercentile);
            // Adds another lead-time demand on top of the rounded minimum: 20 + 30 = 50.
            return (int) Math.Ceiling(leadTimeDemand + suggestedMin);
        }
    }
}
