/*
 * Bundles a purchase order, a vendor invoice and two long-to-int maps for a save. Both the
 * property map and the public field start out null.
 */
using System.Collections.Generic;
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Model.ReceivingModels
{
    public class SaveReceivingByPurchaseOrderRequest
    {
        public DataModels.PurchaseOrderModel PurchaseOrderModel { get; set; }
        public VendorInvoiceModel VendorInvoice { get; set; }
        public Dictionary<long, int> ReceivedInventoryNumbers { get; set; }

        public Dictionary<long, int> ReceivedSerialItemCustomerPairs;
    }
}
