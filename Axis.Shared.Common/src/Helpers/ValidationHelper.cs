/*
 * Format checks for values typed into the store's forms: e-mail lists, US phone numbers and zip
 * codes, and federal firearms licence (FFL) numbers. Each returns false for null or blank input.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace Axis.Shared.Common.Helpers
{
    public static class ValidationHelper
    {
        private static readonly Regex EmailRegex = new Regex(@"^[^@\s,;]+@[^@\s,;]+\.[^@\s,;]+$");
        // 10 digits, optionally written (555) 555-5555, 555-555-5555, 555.555.5555 or 555 555 5555.
        private static readonly Regex PhoneRegex = new Regex(@"^\(?\d{3}\)?[-. ]?\d{3}[-. ]?\d{4}$");
        // 5 digits or ZIP+4.
        private static readonly Regex ZipRegex = new Regex(@"^\d{5}(-\d{4})?$");
        // FFL: region, district, county, type, expiration (year digit + month letter) and sequence,
        // e.g. 1-23-456-78-9A-12345.
        private static readonly Regex FflRegex = new Regex(@"^\d-\d{2}-\d{3}-\d{2}-\d[A-Za-z0-9]-\d{5}$");
        // The same 15 characters without the dashes, e.g. 123456789A12345.
        private static readonly Regex FflNoDashesRegex = new Regex(@"^\d{9}[A-Za-z0-9]\d{5}$");

        /// <summary>
        /// True when every comma-separated entry is one e-mail address; blanks around entries are
        /// ignored.
        /// </summary>
        public static bool IsValidEmailCommaSeparated(string emails)
        {
            if (string.IsNullOrWhiteSpace(emails))
            {
                return false;
            }

            return emails.Split(',')
                .Select(email => email.Trim())
                .Where(email => email.Length > 0)
                .All(email => EmailRegex.IsMatch(email));
        }

        public static bool IsValidPhone(string phone)
        {
            return !string.IsNullOrWhiteSpace(phone) && PhoneRegex.IsMatch(phone.Trim());
        }

        public static bool IsValidZip(string zip)
        {
            return !string.IsNullOrWhiteSpace(zip) && ZipRegex.IsMatch(zip.Trim());
        }

        public static bool IsValidFFL(string fflNumber)
        {
            return !string.IsNullOrWhiteSpace(fflNumber) && FflRegex.IsMatch(fflNumber.Trim());
        }

        public static bool IsValidFFLNoDashes(string fflNumber)
        {
            return !string.IsNullOrWhiteSpace(fflNumber) && FflNoDashesRegex.IsMatch(fflNumber.Trim());
        }
    }
}
