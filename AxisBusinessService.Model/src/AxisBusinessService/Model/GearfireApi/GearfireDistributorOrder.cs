/*
 * Groups one distributor's share of an order: identifiers, shipping and warehouse text, nullable
 * dates, detail lines and a linked vendor. It also builds a display label from the distributor and
 * warehouse.
 */
namespace AxisBusinessService.Model.GearfireApi
{
    using System;
    using System.Collections.Generic;
    using AxisBusinessService.Model.DataModels;

    public class GearfireDistributorOrder
    {
        public string Distributor { get; set; }

        public string WarehouseId { get; set; }

        public string ShippingMethod { get; set; }

        public string VendorOrderNumber { get; set; }

        public string OrderNumber { get; set; }

        public DateTime? DateCompleted { get; set; }

        public DateTime? DateOrdered { get; set; }

        public List<GearfireDistributorOrderDetail> OrderDetails { get; set; }

        public string ConfirmationNumber { get; set; }

        public VendorModel Vendor { get; set; }

        public string DistributorWarehouse
        {
            get
            {
                // With Distributor "ABC" and WarehouseId "7" this gives "Vendor Code: ABC
                // Warehouse: 7"; a null or empty WarehouseId gives just "Vendor Code: ABC".
                return string.Format("Vendor Code: {0}{1}", this.Distributor, this.FormattedWarehouse());
            }
        }

        private string FormattedWarehouse()
        {
            // The leading space in the returned text keeps it apart from the vendor code.
            if (!string.IsNullOrEmpty(this.WarehouseId))
            {
                return string.Format(" Warehouse: {0}", this.WarehouseId);
            }

            return string.Empty;
        }
    }
}
