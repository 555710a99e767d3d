/*
 * Byte-backed product sell types with display texts taken from DescriptionAttribute;
 * SuggestedProduct is an alias of SuggestedAdd, so both names hold 2 and share the text "Suggested
 * Add".
 */
using System.ComponentModel;

namespace Axis.Shared.Common.Enums
{
    public enum ProductSellTypeEnum : byte
    {
        [Description("None")]
        None = 0,

        [Description("Auto Add")]
        AutoAdd = 1,

        [Description("Suggested Add")]
        SuggestedAdd = 2,

        [Description("Cross Sell")]
        CrossSell = 3,

        [Description("Up Sell")]
        UpSell = 4,
        /// <summary>
        /// The name the product-sell model uses for SuggestedAdd.
        /// </summary>
        [Description("Suggested Add")]
        SuggestedProduct = SuggestedAdd
    }
}
