/*
 * Accepts a product code only when it has one or more ASCII letters or digits, so empty strings,
 * spaces and punctuation fail.
 */
using System.Text.RegularExpressions;

namespace Axis.WPF.Common.Helpers
{
    public static class UPCHelper
    {
        public static readonly Regex UPCRegEx = new Regex("^[a-zA-Z0-9]+$");

        /// <summary>
        /// Validates the specified UPC.
        /// </summary>
        /// <param name="upc">The UPC.</param>
        /// <returns></returns>
        public static bool IsValid(string upc)
        {
            // Regex.IsMatch throws on a null string.
            return UPCRegEx.IsMatch(upc);
        }
    }
}
