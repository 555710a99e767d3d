/*
 * Completes an 11-digit UPC-A code by appending its check digit, and hands any other input back
 * trimmed but otherwise unchanged.
 */
using System.Linq;

namespace Axis.Shared.Common.Helpers
{
    public static class UpcHelper
    {
        public static string FormatUpc(string upc)
        {
            upc = upc.Trim();

            // If the upc is longer than 11, then it is likely already got a checksum so no need to do anything
            if (upc.Length != 11)
            {
                // Any length other than 11, shorter included, returns here.
                return upc;
            }

            var upcCheckSum = 0;
            for (var i = 0; i < 11; i++)
            {
                // we can't parse it so just return the supplied string
                int upcDigit;
                if (!int.TryParse(upc.Substring(i, 1), out upcDigit))
                {
                    return upc;
                }

                // DivRem leaves 1 at odd zero-based indices, so those digits get weight 1 and
                // indices 0, 2 … 10 get weight 3.
                int isEvenDigit;
                // no need to do the div by 2 check, the integer division can tell us if we have an odd or even number
                System.Math.DivRem(i, 2, out isEvenDigit);

                // this multiplies the upc digit by 1 if it is even or 3 if it is odd
                upcCheckSum = upcCheckSum + upcDigit * (isEvenDigit == 1 ? 1 : 3);
            }

            // The check digit is 10 minus the last digit of the sum, and only the last char is
            // kept so that 10 becomes 0. For example, 03600029145 sums to 42 + 16 = 58, and 10 − 8
            // gives 2.
            return upc
                + (10 - int.Parse(upcCheckSum.ToString().Last().ToString()))
                .ToString().Last().ToString();
        }
    }
}
