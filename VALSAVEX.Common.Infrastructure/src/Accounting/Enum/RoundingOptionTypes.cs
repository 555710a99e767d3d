/*
 * Defines the rounding choices, stored as short values starting at zero with display text in
 * Description attributes, and an increase or decrease direction.
 */
using System.ComponentModel;

namespace VALSAVEX.Common.Infrastructure.Accounting.Enum
{
    public enum RoundingOptionTypes : short
    {
        [Description("No Rounding")]
        NoRounding = 0,
        [Description("Round to Nearest Value")]
        Nearest,
        [Description("Round Up")]
        Up,
        [Description("Round Down")]
        Down
    }

    public enum TransActionDirection : short
    {
        Increase = 0,
        Decrease
    }
}
