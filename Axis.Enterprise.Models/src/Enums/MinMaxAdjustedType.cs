namespace Axis.Enterprise.Models.Enums
{
    public enum MinMaxAdjustedType
    {
        /// <summary>
        /// Manual and Automatic take the implicit values 1 and 2.
        /// </summary>
        Suggested = 0,
        Manual,
        Automatic,
        /// <summary>
        /// Take the suggested minimum and maximum as the current levels.
        /// </summary>
        AdjustMinAndMaxLevel,
        /// <summary>
        /// Take the suggested levels once, for a product that sold out.
        /// </summary>
        SoldOutConformOnce
    };
}
