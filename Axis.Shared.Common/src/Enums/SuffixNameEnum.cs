/*
 * Byte-backed name suffixes whose Description holds the text written after a person's name.
 */
using System.ComponentModel;

namespace Axis.Shared.Common.Enums
{
    /// <summary>
    /// Used for giving 'Suffix' to person's name
    /// </summary>
    public enum SuffixNameEnum : byte
    {
        /// <summary>
        /// Default is 0 and has an empty Description, so it adds no text. Later members number
        /// themselves implicitly, from Jr at 1 through X at 11, so inserting a member renumbers
        /// every member after it.
        /// </summary>
        [Description("")]
        Default = 0,

        [Description("Jr.")]
        Jr,

        [Description("Sr.")]
        Sr,

        [Description("II")]
        II,

        [Description("III")]
        III,

        [Description("IV")]
        IV,

        [Description("V")]
        V,

        [Description("VI")]
        VI,

        [Description("VII")]
        VII,

        [Description("VIII")]
        VIII,

        [Description("IX")]
        IX,

        [Description("X")]
        X
    }
}
