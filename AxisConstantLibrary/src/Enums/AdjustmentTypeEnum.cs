using System.ComponentModel;

namespace AxisConstantLibrary.Enums
{
    /// <summary>
    /// AdjustmentType
    /// </summary>
    public enum AdjustmentTypeEnum
    {
        /// <summary>
        /// Percent
        /// </summary>
        [Description("Percent")]
        Percent = 0,
        /// <summary>
        /// Dollar
        /// </summary>
        [Description("Dollar")]
        Dollar = 1,
        /// <summary>
        /// Retail
        /// </summary>
        [Description("Retail")]
        Retail = 2
    }
}
