/*
 * Strips a repeated leading pad character and pads values to a fixed width, truncating any that
 * are already too long.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Axis.Shared.Common.Helpers
{
    public static class StringPaddingUtility
    {
        public static string RemovePaddingFromLeft(string input, char paddedChar)
        {
            var chars = new char[input.Length];
            using (var reader = new StringReader(input))
            {
                reader.Read(chars, 0, chars.Length);
            }
            // The loop walks a copy of the original characters while input shrinks. It stops at
            // the first non-pad character or when one character is left: "0007" with '0' gives
            // "7", and "000" gives "0".
            foreach (char c in chars)
            {
                if (c != paddedChar || input.Length == 1)
                    break;
                input = input.Remove(0, 1);
            }
            return input;
        }

        public static string PadLeft(string value, int maxLength, char paddingChar)
        {
            var paddableValue = GetPaddableValue(value, maxLength);
            // Values are cut to maxLength before padding, so "12345" at 3 gives "123" and "7"
            // gives "007".
            return paddableValue.PadLeft(maxLength, paddingChar);
        }

        public static string PadRight(string value, int maxLength, char paddingChar)
        {
            var paddableValue = GetPaddableValue(value, maxLength);
            return paddableValue.PadRight(maxLength, paddingChar);
        }

        private static string GetPaddableValue(string value, int maxLength)
        {
            var numberOfCharsToUse = Math.Min(value.Length, maxLength);
            return value.Substring(0, numberOfCharsToUse);
        }
    }

}
