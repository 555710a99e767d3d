using System.ComponentModel.DataAnnotations;

namespace AxisConstantLibrary
{
    /// <summary>
    /// Stored as short. None is 0.
    /// </summary>
    public enum PurchaseOrderReceivedStatus : short
    {
        None = 0,
        Partial = 1,
        InProgess = 2,
        Full = 3,
        /// <summary>
        /// Some items are received, without a full or partial close-out recorded.
        /// </summary>
        ItemsReceived = 4,
    }
}
