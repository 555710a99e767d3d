using System;

namespace AxisConstantLibrary.Enums
{
    /// <summary>
    /// ReservedProductID enumeration for accessing the reserved products.
    /// </summary>
    public enum ReservedProductID
    {
        /// <summary>
        /// Implicit numbering follows from here: Labor is 1, Freight is 8 and FirearmDepositReturn
        /// is 10. Inserting a member shifts every value after it.
        /// </summary>
        Range = 0, // must be 0
        Labor,
        RangeFirearm,
        MembershipPayment,
        GiftCard,
        Layaway,
        Deposit,
        SpecialOrder,
        Freight,
        DefaultClassType,
        FirearmDepositReturn,
        WeaponReservation
    }
}
