using System.ComponentModel;

namespace AxisConstantLibrary.Enums
{
    /// <summary>
    /// MembershipIncentiveType -     
    /// </summary>
    public enum MembershipIncentiveTypeEnum
    {
        /// <summary>
        /// Percent Off
        /// </summary>
        [Description("Percentage Off Retail")]
        PercentOff = 0,
        /// <summary>
        /// Dollar Off
        /// </summary>
        [Description("Dollar Off Retail")]
        DollarOff = 1,
        /// <summary>
        /// Percent Over Average
        /// </summary>
        [Description("Percent Over Avg Cost")]
        PercentOverAverage = 2,
        /// <summary>
        /// Dollar Over Average
        /// </summary>
        [Description("Dollar Over Avg Cost")]
        DollarOverAverage = 3
    }
}
