namespace Axis.Enterprise.Models.Enums
{
    public enum MinMaxAdjustedType
    {
        /// <summary>
        /// Manual and Automatic take the implicit values 1 and 2.
        /// </summary>
        Suggested = 0,
        Manual,
        Automatic
    };
}
