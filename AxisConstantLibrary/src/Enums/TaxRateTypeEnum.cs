using System.ComponentModel;

namespace AxisConstantLibrary.Enums
{
    /// <summary>
    /// Tax Rate Type - Percent or Dollar.                 
    /// </summary>
    public enum TaxRateTypeEnum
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
    }
}
