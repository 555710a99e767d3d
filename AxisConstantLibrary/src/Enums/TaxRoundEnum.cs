using System.ComponentModel;

namespace AxisConstantLibrary.Enums
{
    /// <summary>
    /// TaxRoundEnum - Round Up, Mid Round, No Round
    /// </summary>
    public enum TaxRoundEnum
    {
        /// <summary>
        /// RoundUp
        /// </summary>
        [Description("Round Up")]
        RoundUp = 0,
        /// <summary>
        /// MidRound
        /// </summary>
        [Description("Mid Rounding")]
        MidRound = 1,
        /// <summary>
        /// NoRound
        /// </summary>
        [Description("No Rounding")]
        NoRound = 2
    }
}
