/*
 * Byte-backed gift card transaction kinds, numbered one to six; zero matches none.
 */
namespace Axis.Enterprise.Models.Enums
{
    public enum GiftCardTransactionType : byte
    {
        Purchase = 1,
        Redeem = 2,
        PaymentReturn = 3,
        GiftCardReturn = 4,
        Reload = 5,
        Import = 6
    }
}
