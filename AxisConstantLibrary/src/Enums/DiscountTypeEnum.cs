using System.ComponentModel;

namespace AxisConstantLibrary.Enums
{
    /// <summary>
    /// Discount Type - Membership, Manual, Transaction Discount.
    /// </summary>
    public enum DiscountTypeEnum
    {
        /// <summary>
        /// Manual
        /// </summary>
        [Description("Manual")]
        Manual = 0,
        /// <summary>
        /// Transaction Discount
        /// </summary>
        [Description("Transaction Discount")]
        TransactionDiscount = 1,
        /// <summary>
        /// Membership
        /// </summary>
        [Description("Membership")]
        Membership = 2      
    }
}
