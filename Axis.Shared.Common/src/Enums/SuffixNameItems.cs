/*
 * Pairs a SuffixNameEnum value with the text displayed for it.
 */
namespace Axis.Shared.Common.Enums
{
    public class SuffixNameItems
    {
        public SuffixNameEnum SuffixType { get; set; }

        public string Display { get; set; }
    }
}
