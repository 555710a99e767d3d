/*
 * Header of an advance ship notice for one order, carrying customer, store, date, purchase order
 * and vendor identifiers together with its product lines.
 */
using System;
using System.Collections.Generic;
namespace AxisCommonModel
{
    public class OrderASN
    {
        public OrderASN()
        {
            // Starts ProductASNs as an empty list so callers can add lines without first checking
            // for null.
            ProductASNs = new List<ProductASN>();
        }

        public IList<ProductASN> ProductASNs { get; set; }
        public string CustomerNumber { get; set; }
        public string ShipToStore { get; set; }
        public DateTime OrderDate { get; set; }
        public DateTime ShipDateTime { get; set; }
        public string PONumber { get; set; }
        public string AckPurchaseOrderNumber { get; set; }
        public string ZenlaNexPONumber { get; set; }
        public int VendorID { get; set; }
        public string VendorOrderNumber { get; set; }
        public string ShipVia { get; set; }
    }
}
