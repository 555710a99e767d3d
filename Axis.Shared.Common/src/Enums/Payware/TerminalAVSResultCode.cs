namespace Axis.Shared.Common.Enums.Payware
{
    /// <summary>
    /// Address Verification Service Results. A is for Address match only. N is for both not matching. R is for retry. The others can be numeric primarily (negative is the failure).
    /// </summary>
    public enum TerminalAVSResultCode
    {
        /// <summary>
        /// Street addresses match an exact match in the first position.
        /// </summary>
        AddressMatch1 = 65,    // A

        /// <summary>
        /// Values are the character codes of the letters in the trailing comments, for example 65
        /// is A, so a one-letter response maps straight to a member by casting its char.
        /// </summary>
        AddressMatch2 = 66,    // B

        /// <summary>
        /// The street addresses and the postal codes both do not match an exact match in the first position.
        /// </summary>
        NoMatch1 = 67,    // C

        /// <summary>
        /// Address information not verified for international transaction.
        /// </summary>
        AddressAndPostal1 = 68,       // D

        /// <summary>
        /// An error occured during address verification. The student does not have AVS enabled, but one of the values
        /// was set in field 320 (411.1), field 321 (411.2), or field 324 (411.5). This is a common configuration error.
        /// </summary>
        AVSError = 69,      // E

        /// <summary>
        /// AVS not supported for this route.
        /// </summary>
        NotSupported1 = 71,   // G

        /// <summary>
        /// Address information not verified.
        /// </summary>
        AddressNotVerified = 73, // I

        /// <summary>
        /// Street and postal code match for international transaction.
        /// </summary>
        StreetAndPostal2 = 77,  // M

        /// <summary>
        /// Address information not verified.
        /// </summary>
        NoMatch2 = 78,    // N

        /// <summary>
        /// Card holder’s postal code verified, but address not verified.
        /// </summary>
        PostalMatch = 80,  // P

        /// <summary>
        /// System unavailable or time-out.
        /// </summary>
        Retry = 82, // R

        /// <summary>
        /// AVS not supported for this card type.
        /// </summary>
        NotSupported2 = 83,   // S

        /// <summary>
        /// Address information not verified for domestic transaction.
        /// </summary>
        AddressUnavailable = 85,  //U

        /// <summary>
        /// Nine-digit ZIP code match for U.S.-issued cards or postal code match for cards issued outside the U.S.
        /// </summary>
        ZipMatch1 = 87,   // W

        /// <summary>
        /// Exact match.
        /// </summary>
        ExactMatch = 88,  // X

        /// <summary>
        /// Five-digit ZIP code and address both match in first position.
        /// </summary>
        AddressAndZip = 89, // Y

        /// <summary>
        /// Five-digit ZIP code matches in first position.
        /// </summary>
        ZipMatch2 = 90,   // Z

        /// <summary>
        /// VisaNet has not responded.
        /// </summary>
        NoResponse = 48   // 0
    }
}
