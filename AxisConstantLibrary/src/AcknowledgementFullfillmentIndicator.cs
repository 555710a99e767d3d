/*
 * Integer codes for how fully an acknowledged order was filled.
 */
namespace AxisConstantLibrary
{
    public enum AcknowledgementFullfillmentIndicator
    {
        Full = 0,
        Partial = 1,
        SplitFull = 2,
        SplitPartial = 3,
        NotFilled = 4,
        BadItemNumber = 5,
        NotAvailableForAutoOrder = 6,
        /// <summary>
        /// OtherError skips codes 7 and 8.
        /// </summary>
        OtherError = 9
    }
}
