/*
 * Holds a gift card number and balance as text, with a comparison of both values.
 */
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Excel.Model
{
    public class GiftCardImport
    {
        [Display(Order = 0)]
        public string GiftCardNumber { get; set; }
        [Display(Order = 1)]
        public string CurrentBalance { get; set; }

        /// <summary>
        /// An overload taking GiftCardImport, not an override of object.Equals, so it runs only
        /// when called with that type; the string comparison is ordinal and case-sensitive, so "10"
        /// differs from "10.00", and a null argument or null field on this instance throws.
        /// </summary>
        public bool Equals(GiftCardImport giftCardX)
        {
            return GiftCardNumber.Equals(giftCardX.GiftCardNumber)
                && CurrentBalance.Equals(giftCardX.CurrentBalance);
        }
    }
}
