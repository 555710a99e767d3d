/*
 * Moves text into and out of a SecureString. Decoding copies it through an unmanaged BSTR that the
 * finally block frees.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;

namespace Axis.Shared.Common.Helpers
{
    public static class SecureStringHelper
    {
        public static SecureString EncodeSecureString(string s)
        {
            var secure = new SecureString();
            if (s == null)
            {
                // Null input gives an empty SecureString that stays writable, unlike the read-only
                // result for real text.
                return secure;
            }

            Array.ForEach(s.ToArray(), secure.AppendChar);
            secure.MakeReadOnly();
            return secure;
        }

        public static string DecodeSecureString(SecureString EncodedString)
        {
            IntPtr ptr = IntPtr.Zero;
            try
            {
                ptr = Marshal.SecureStringToBSTR(EncodedString);
                return Marshal.PtrToStringUni(ptr);
            }
            catch
            {
                // Every failure, a null argument included, surfaces as InvalidProgramException
                // without the original exception.
                throw new InvalidProgramException();
            }
            finally
            {
                Marshal.FreeBSTR(ptr);
            }
        }
    }
}
