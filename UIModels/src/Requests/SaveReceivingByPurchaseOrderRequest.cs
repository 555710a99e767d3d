/*
 * Carries a purchase order, its received items, and a flag for whether receiving should be
 * finalized.
 */
using System.Collections.Generic;
using UIModels;

namespace UIModels.Requests
{
    public class SaveReceivingByPurchaseOrderRequest
    {
        public PurchaseOrder PurchaseOrder { get; set; }
        public List<ReceivedItem> ReceivedItems { get; set; }
        public bool FinalizeReceiving { get; set; }

    }
}
