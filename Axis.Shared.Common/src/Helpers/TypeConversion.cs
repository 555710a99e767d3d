/*
 * Turns strings into bytes, either as raw UTF-16 code units or as strict ASCII.
 */
using System;
using System.Text;

namespace Axis.Shared.Common.Helpers
{
    public static class TypeConversion
    {
        public static byte[] Convert(string str)
        {
            // Two bytes per char in machine byte order with no BOM, so "AB" gives 41 00 42 00 on
            // little-endian hardware.
            byte[] bytes = new byte[str.Length * sizeof(char)];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);

            return bytes;
        }

        public static byte[] ToAsciiBytes(this string s)
        {
            Encoding ascii = Encoding.GetEncoding("ASCII", EncoderFallback.ExceptionFallback,
                new DecoderReplacementFallback(string.Empty));

            // Any character outside ASCII makes the exception fallback throw
            // EncoderFallbackException rather than being dropped.
            return Encoding.Convert(Encoding.UTF8, ascii, Encoding.UTF8.GetBytes(s));
        }
    }
}
