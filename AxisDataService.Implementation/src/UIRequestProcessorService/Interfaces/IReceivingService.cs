using System.Collections.Generic;
using UIModels;

namespace UIRequestProcessorService.Interfaces
{
    /// <summary>
    /// Receiving as the receiving screen works with it: a purchase order's received items as UI rows.
    /// </summary>
    public interface IReceivingService
    {
        /// <summary>
        /// One row per received item of each line of the purchase order (a line with none gives one
        /// empty row).
        /// </summary>
        List<ReceivedItem> GetPurchaseOrderReceivedItems(long purchaseOrderId);

        /// <summary>
        /// Stores the row's quantity, cost and price on its received item, adding the item when it
        /// is new.
        /// </summary>
        void SaveReceivedItem(ReceivedItem receivedItem);
    }
}
