/*
 * Derives a purchase order's IsFullyReceived flag from its lines. It is true when every active
 * line not deemed fully received has at least its ordered amount received. It is null when the
 * order has no lines or when every active line has nothing received yet, and false otherwise.
 */
using TALLARIO.DataLayer;
using System.Linq;

namespace AxisBusinessService.Implementation.Helpers
{
    public static class PurchaseOrderHelper
    {
        public static void SetPurchaseOrderReceivedStatus(this PurchaseOrder purchaseOrder)
        {
            if (!purchaseOrder.PurchaseOrderDetails.Any())
            {
                purchaseOrder.IsFullyReceived = null;
                return;
            }

            // Counts active, not-deemed lines with nothing received; && binds tighter than ||, so
            // a QtyReceived of 0 counts only when QtyOrdered is above 0.
            var receivedCount = purchaseOrder.PurchaseOrderDetails.Count(pod => pod.Active &&
                                                                                pod.IsDeemedFullyReceived != true &&
                                                                                (pod.QtyReceived == null ||
                                                                                 pod.QtyReceived == 0 &&
                                                                                 pod.QtyOrdered > 0));

            // Counts active, not-deemed lines that are partly received.
            var itemsLeftToReceive = purchaseOrder.PurchaseOrderDetails.Count(pod => pod.Active &&
                                                                                     (pod.IsDeemedFullyReceived != true &&
                                                                                     (pod.QtyReceived != null &&
                                                                                     (pod.QtyOrdered > pod.QtyReceived))));

            // With three active lines, one unreceived, one at 5 of 10 and one at 10 of 10, both
            // counts are 1, so the order gets false.
            if (receivedCount == 0 && itemsLeftToReceive == 0)
            {
                purchaseOrder.IsFullyReceived = true;
            }
            else if (receivedCount == purchaseOrder.PurchaseOrderDetails.Count(pod => pod.Active))
            {
                purchaseOrder.IsFullyReceived = null;
            }
            else
            {
                purchaseOrder.IsFullyReceived = false;
            }
        }
    }
}
