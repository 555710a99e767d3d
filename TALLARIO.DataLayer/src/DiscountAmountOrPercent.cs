/*
 * Parses a discount entry into a decimal and a percent flag, returning false when the text cannot
 * be read.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace TALLARIO.DataLayer
{
    [ExcludeFromCodeCoverage]
    // ReSharper disable once InconsistentNaming
    public class DiscountAmountOrPercent
    {
        public static bool Parse(out decimal amount, out bool isPercent, string discountPercentOrAmount)
        {
            amount = 0.0M;
            isPercent = false;
            bool didParse = true;

            if (!string.IsNullOrWhiteSpace(discountPercentOrAmount))
            {
                bool parsed = decimal.TryParse(discountPercentOrAmount, out amount);
                // A plain number parses as an amount. "15%" gives 0.15 with isPercent true, while
                // "150%" gives 1.5 but returns false. Blank input returns true with 0.
                if (!parsed && discountPercentOrAmount.Contains("%"))
                {
                    parsed = decimal.TryParse(discountPercentOrAmount.Replace("%",""), out amount);
                    if (parsed)
                    {
                        isPercent = true;
                        amount = amount/100.0M;

                        if (amount > 1.0M)
                        {
                            didParse = false;
                        }
                    }
                }

                if (!parsed)
                {
                    didParse = false;
                }
            }
            return didParse;
        }
    }
}
