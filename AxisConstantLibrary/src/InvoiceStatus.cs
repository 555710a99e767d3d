using System;

namespace AxisConstantLibrary
{
    /// <summary>
    /// Stored as a byte, with explicit values so the numbers stay stable. IsPosted is 5 and
    /// IsInReceiving is 8.
    /// </summary>
    public enum InvoiceStatus : Byte
    {
        IsIncomplete = 0,
        IsIncalculable = 1,
        IsInvalid = 2,
        IsValidAndDataEntryComplete = 3,
        IsValidWasPostedButVoided = 4,
        IsPosted = 5,
        Ignore=6,
        /// <summary>
        /// A complete invoice that has been merged into a parent invoice.
        /// </summary>
        IsValidAndDataEntryCompleteMergedIntoParent=7,
        IsInReceiving=8,
        /// <summary>
        /// Set on every newly saved vendor invoice.
        /// </summary>
        Booked=9,
        /// <summary>
        /// Pending, PartiallyPaid and PartiallyReceived together make the "pending invoices".
        /// </summary>
        Pending=10,
        PartiallyPaid=11,
        PartiallyReceived=12
    }
}
