/*
 * Byte-backed invoice kind; IsUnknown is 0, which is also the default for unset values.
 */
using System;

namespace AxisConstantLibrary
{
    public enum InvoiceType : Byte
    {
        IsUnknown = 0,
        IsReceiveByInvoice = 1,
        IsInvoice = 2,
        IsCreditMemo = 3,
    }
}
