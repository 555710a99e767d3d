/*
 * Stateless string helpers for reading XML values, HTML encoding, character filtering, joining
 * validation messages and finding the nth occurrence of a substring.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Axis.Shared.Common.Helpers
{
    public class StringHelper
    {
        public static string ReadElement(XElement xElement)
        {
            string s = null;
            // A missing element yields null instead of throwing.
            if (xElement != null)
            {
                s = xElement.Value;
            }
            return s;
        }

        public static string HtmlEncode(string text)
        {
            if (text == null)
                return null;

            StringBuilder sb = new StringBuilder(text.Length);
            int len = text.Length;
            for (int i = 0; i < len; i++)
            {
                // Only <, >, " and & get named entities, and an apostrophe passes through.
                switch (text[i])
                {
                    case '<':
                        sb.Append("&lt;");
                        break;
                    case '>':
                        sb.Append("&gt;");
                        break;
                    case '"':
                        sb.Append("&quot;");
                        break;
                    case '&':
                        sb.Append("&amp;");
                        break;
                    default:
                        // Characters above 159 become decimal references, e.g. é (233) becomes
                        // "&#233;", while code units up to 159 are copied as they are.
                        if (char.IsHighSurrogate(text[i]) && i + 1 < len && char.IsLowSurrogate(text[i + 1]))
                        {
                            sb.Append("&#");
                            sb.Append(char.ConvertToUtf32(text[i], text[i + 1]).ToString(CultureInfo.InvariantCulture));
                            sb.Append(";");
                            i++;
                        }
                        else if (text[i] > 159)
                        {
                            sb.Append("&#");
                            sb.Append(((int)text[i]).ToString(CultureInfo.InvariantCulture));
                            sb.Append(";");
                        }
                        else
                        {
                            sb.Append(text[i]);
                        }
                        break;
                }
            }
            return sb.ToString();
        }

        public static string ConvertStringToDigitsOnly(string input)
        {
            if (String.IsNullOrEmpty(input))
                return String.Empty;

            // Remove/ replace all Non Integer items and return
            StringBuilder builder = new StringBuilder();
            // Keeps every \d match in order, so "(555) 123-4567" becomes "5551234567".
            foreach (Match match in Regex.Matches(input, @"\d"))
                builder.Append(match);

            return builder.ToString();
        }

        public static bool ContainsOnlyAlphaOrEmpty(string input)
        {
            if (string.IsNullOrEmpty(input))
                return true;

            // \W is any non-word character, so letters, digits and underscore all pass: "abc_12"
            // gives true and "a b" gives false.
            return Regex.Matches(input, @"\W").Count == 0;
        }

        public static string GetValidationErrors(
            IEnumerable<KeyValuePair<string, List<string>>> validationErrors)
        {
            StringBuilder validationText = new StringBuilder();

            // Keys are ignored. Each error gets AppendLine's newline plus Environment.NewLine,
            // which leaves a blank line after every error.
            foreach (var errors in validationErrors.Select(x => x.Value))
            {
                foreach (var error in errors)
                {
                    validationText.AppendLine(error + Environment.NewLine);
                }
            }

            return validationText.ToString();
        }

        public static string JoinNonEmptyStrings(string delimiter, params string[] parts)
        {
            // Null and whitespace parts are dropped, so "-" with "a", " ", null and "b" gives
            // "a-b".
            return string.Join(delimiter,
                parts.Where(x => !String.IsNullOrWhiteSpace(x)));
        }

        public static int AtIndexOf(string searchIn, string searchFor, int occurence = 1)
        {
            int counter = 0;
            int indexOf = 0;

            for (int i = 1; i <= occurence; i++)
            {
                // Each search starts one past the previous hit, so overlapping matches count:
                // "a,b,c" with "," and 2 finds 1, then returns 3.
                indexOf = searchIn.IndexOf(searchFor, indexOf, StringComparison.Ordinal);

                // A missing occurrence returns IndexOf's -1 at once.
                if (indexOf < 0)
                    return indexOf;

                counter++;

                if (counter == occurence)
                {
                    return indexOf;
                }
                indexOf++;
            }

            // This is reached only when occurence is 0 or less.
            return -1;
        }

        public static string ConvertStringToAlphaNumericOnly(string str)
        {
            // Drops everything but ASCII letters and digits, and null input throws
            // ArgumentNullException.
            Regex rgx = new Regex("[^a-zA-Z0-9]");
            return rgx.Replace(str, string.Empty);
        }
    }
}
