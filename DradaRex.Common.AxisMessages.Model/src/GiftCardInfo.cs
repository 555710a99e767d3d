/*
 * Carries one gift card's store id, card number and current balance as settable properties, with
 * no logic.
 */
namespace DradaRex.Common.AxisMessages.Model
{
    public class GiftCardInfo
    {
        public int StoreID { get; set; }
        public string GiftCardNumber { get; set; }
        public decimal CurrentBalance { get; set; }
        public GiftCardInfo() { }
    }
}
