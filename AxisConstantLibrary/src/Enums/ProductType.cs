/*
 * Product kinds with Description texts, numbered implicitly from 0 (Item) to 7 (VendOut) in
 * declaration order, so inserting or moving a member renumbers every member after it.
 */
using System.ComponentModel;

namespace AxisConstantLibrary.Enums
{
    public enum ProductType
    {
        [Description("Item")]
        Item,
        [Description("Labor")]
        Labor,
        [Description("Class")]
        Class,
        [Description("Firearm")]
        Firearm,
        [Description("GiftCard")]
        GiftCard,
        [Description("Transaction Discount")]
        TransactionDiscount,
        [Description("Firearm Deposit")]
        FirearmDeposit,
        [Description("VendOut")]
        VendOut
    }
}
