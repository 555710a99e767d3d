/*
 * E-commerce transaction kinds numbered 1 to 8; no member is 0, so a default value matches none of
 * them.
 */
namespace AxisConstantLibrary.Enums
{
    public enum eComTransactionTypeEnum
    {
        StorePurchase = 1,
        StoreReturn = 2,
        CustomerPurchase = 3,
        CustomerReturn = 4,
        InventoryAdjustment = 5,
        BaseLine = 6,
        Rental = 7,
        RentalVoid = 8
    }
}
