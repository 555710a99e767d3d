/*
 * Holds string constants for discounts in three groups: reason texts, three-letter type codes, and
 * display replacement values.
 */
namespace AxisConstantLibrary
{
    public class DiscountConstants
    {
        //discount reasons
        public const string ReasonRangePercentage = "Range Percentage Discount";
        public const string ReasonClassPercentage = "Class Percentage Discount";
        public const string ReasonMembership = "Membership Discount";
        public const string ReasonOverride = "Manual Price Override";
        public const string ReasonQuantity = "Quantity Discount";
        public const string ReasonWebOrder = "Web Order Discount";

        //discount types
        public const string TypePromotion = "PRO";
        /// <summary>
        /// Type codes are three uppercase letters; Quantity, Membership, Override and Web each also
        /// have a replacement value of the same name below.
        /// </summary>
        public const string TypeQuantity = "QTY";
        public const string TypeMembership = "MEM";
        public const string TypeOverride = "OVR";
        public const string TypeWeb = "WEB";

        //discount type replacement values
        public const string TypeReplacementMembership = "Membership";
        public const string TypeReplacementQuantity = "Split Quantity";
        public const string TypeReplacementOverride = "Manual Override";
        /// <summary>
        /// Sale is the only replacement value with no type code of the same name above.
        /// </summary>
        public const string TypeReplacementSale = "Sale";
        public const string TypeReplacementWeb = "Web Order";
    }
}
