/*
 * Parses a typed discount as either a flat amount or a percent, fills the two out parameters, and
 * returns whether the entry is usable.
 */
using System;

namespace Axis.Shared.Common.Helpers
{
    public static class DiscountHelper
    {
        /// <summary>
        /// Validate the discount, if it is a number, set isPercent false
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="isPercent"></param>
        /// <param name="discountPercentOrAmount">entered value</param>
        /// <returns></returns>
        public static bool DiscountAmountOrPercent(out decimal amount, out bool isPercent, string discountPercentOrAmount)
        {
            amount = 0m;
            isPercent = false;
            bool isValid = true;

            if (!string.IsNullOrWhiteSpace(discountPercentOrAmount))
            {
                // A bare number such as "5" succeeds here as a flat amount, and parsing follows
                // the current culture.
                bool isSuccessful = decimal.TryParse(discountPercentOrAmount, out amount);

                if (!isSuccessful)
                    if (discountPercentOrAmount.Contains("%"))
                    {
                        isSuccessful = decimal.TryParse(discountPercentOrAmount.Replace("%", ""), out amount);
                        if(isSuccessful)
                        {
                            isPercent = true;
                            // "15%" becomes 0.15 with isPercent true. Above 100% the entry is
                            // invalid, yet amount and isPercent stay set, so callers must check
                            // the return value.
                            amount = (amount / 100);
                            if (amount > 1m)
                            {
                                isValid = false;
                            }
                        }
                    }

                // Text that parses neither way, such as "abc", is invalid.
                if (!isSuccessful)
                    isValid = false;

            }
            return isValid;

        }

    }
}
