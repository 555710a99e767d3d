/*
 * Header of an order acknowledgement with its product lines, plus a filtered view of only the
 * lines that received an allocation.
 */
using System.Collections.Generic;
using System.Linq;

namespace AxisCommonModel
{
    public class OrderAcknowledgement
    {
        public OrderAcknowledgement()
        {
            // Starts the line list empty so the filter below can run before any lines are added.
            ProductAcknowledgements = new List<ProductAcknowledgement>();
        }

        public IList<ProductAcknowledgement> ProductAcknowledgements { get; set; }

        public string CustomerNumber { get; set; }
        public string ShipToStore { get; set; }
        public System.DateTime OrderDate { get; set; }
        public string PONumber { get; set; }
        public int VendorID { get; set; }
        public long PurchaseOrderId { get; set; }
        public string VendorOrderNumber { get; set; }
        public IList<ProductAcknowledgement> FilteredProductAcknowledgements
        {
            get
            {
                // Builds a new list on every read, keeping only lines whose QtyAllocated is above
                // zero. For allocations 3, 0 and -1, only the first line is kept. Changes made to
                // the returned list do not reach ProductAcknowledgements.
                return ProductAcknowledgements.Where(p => p.QtyAllocated > 0).ToList();
            }
        }
    }
}
