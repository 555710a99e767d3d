/*
 * Formats a ten-digit phone string in 3-3-4 groups and keeps anything after the tenth character as
 * a space-separated suffix.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace Axis.Shared.Common.Helpers
{
    public static class PhoneParser
    {
        public static string Parse(string phone)
        {
            string phoneNumber = string.Empty;
            Regex regex = new Regex(@"(\d{3})(\d{3})(\d{4})");
            string pattern = "$1-$2-$3";
            if (string.IsNullOrEmpty(phone))
                return phone;
            if (phone.Length == 10)
            {
                if (IsDigit(phone))
                {
                    // "5551234567" becomes "555-123-4567".
                    phoneNumber = regex.Replace(phone, pattern);
                }
            }
            else if (phone.Length > 10)
            {
                string firstTenChars = phone.Substring(0,10);
                if (IsDigit(firstTenChars))
                {
                    phoneNumber = regex.Replace(firstTenChars, pattern);
                    // "5551234567x12" becomes "555-123-4567 x12".
                    phoneNumber += " "+phone.Substring(10,phone.Length-10);
                }
            }

            // Input shorter than ten characters, or with a non-digit in the first ten, leaves the
            // result empty and is returned unchanged.
            if (string.IsNullOrEmpty(phoneNumber))
                return phone;
            return phoneNumber;
        }

        static bool IsDigit(string s)
        {
            return s.All(c => char.IsDigit(c));
        }
    }
}
