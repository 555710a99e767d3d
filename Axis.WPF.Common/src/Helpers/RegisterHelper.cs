/*
 * Rounds a tax amount to whole cents away from zero, so 1.231 gives 1.24 and -1.231 gives -1.24.
 */
using System;


namespace Axis.WPF.Common.Helpers
{
    public static class RegisterHelper
    {
        public static decimal RoundTaxAmount(decimal amount)
        {
            if (amount >= 0)
            {
                return Math.Ceiling(amount * 100) / 100;
            }
            else
            {
                return Math.Floor(amount * 100) / 100;
            }

        }

    }
}
