/*
 * Kinds of exception events, each with Description text. Values 0 to 3 are set explicitly, so
 * reordering the members does not renumber them.
 */
using System.ComponentModel;

namespace AxisConstantLibrary.Enums
{
    public enum ExceptionTypes
    {
        [Description("No Sale")]
        NoSale = 0,
        [Description("Cancel Recurring Billing")]
        CancelRecurringDialog = 1,
        [Description("Manager Approval of Gift Card Sale")]
        GiftCardManagerOverride = 2,
        [Description("Transaction Discount")]
        TransactionDiscount = 3
    }
}
