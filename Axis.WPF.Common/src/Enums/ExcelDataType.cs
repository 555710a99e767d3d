/*
 * Lists Excel cell data types; each member's comment gives its cell format.
 */
namespace Axis.WPF.Common.Enums
{
    /// <summary>
    /// No explicit values, so members number from Boolean 0 to Currency 5 in declaration order;
    /// reordering changes those numbers.
    /// </summary>
    public enum ExcelDataType
    {
        /// <summary>
        /// "true" or "false"
        /// </summary>
        Boolean,

        /// <summary>
        /// Customer Label - "M/d/yyyy"
        /// </summary>
        DateTime,

        /// <summary>
        /// Customer Label - "0"
        /// </summary>
        Number,

        /// <summary>
        /// Customer Label - "hh:mm:ss"
        /// </summary>
        TimeSpan,

        /// <summary>
        /// Use when wanting the text to not have alteration by Excel.
        /// </summary>
        Text,

        /// <summary>
        /// Customer Label - "$0.##"
        /// </summary>
        Currency
    }
}
