/*
 * Plain data for printing a centralized purchase order: company and store identity; the vendor's
 * name, FFL, address and phone; and the order's number, date, terms and shipping details. The
 * detail lines come as a sequence of line print models. Employee is a single display string rather
 * than the employee model.
 */
using AxisBusinessService.Model.DataModels;
using System;
using System.Collections.Generic;

namespace AxisBusinessService.Model.CentralizedPurchaseOrder
{
    public class CentralizedPurchaseOrderPrintModel
    {
        public String CompanyName { get; set; }
        public String StoreKey { get; set; }
        public String StoreName { get; set; }

        #region Vendor Info 

        public String VendorName { get; set; }
        public String VendorFfl { get; set; }
        public AddressModel VendorAddress { get; set; }
        public PhoneModel VendorPhone { get; set; }

        #endregion

        #region PO Info

        public String OrderNumber { get; set; }
        public DateTime OrderDate { get; set; }

        public String Terms { get; set; }
        public String Employee { get; set; }

        public DateTime? ShipDate { get; set; }
        public string ShipVia { get; set; }

        #endregion

        public IEnumerable<CentralizedPurchaseOrderDetailPrintModel> CentralizedPurchaseOrderDetails { get; set; }
    }
}
