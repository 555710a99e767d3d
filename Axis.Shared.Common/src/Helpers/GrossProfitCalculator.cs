/*
 * Converts between price and gross profit margin, where the margin is (price − cost) / price
 * rounded to four places.
 */
using System;

namespace Axis.Shared.Common.Helpers
{
    public class GrossProfitCalculator
    {
        public static decimal GetGrossProfitMargin(decimal price, decimal unitCost)
        {
            return price != 0 ? Math.Round((price - unitCost) / price, 4) : 0;
        }

        public static decimal GetPrice(decimal? grossProfitMargin, decimal unitCost)
        {
            var gpm = grossProfitMargin ?? 0;

            // A margin of exactly 1 would divide by zero, so it becomes 0.99999.
            if (gpm == 1)
                gpm = .99999m;

            return Math.Round(unitCost / (1 - gpm), 2);
        }
    }
}
