/*
 * Flat, non-bindable line of a printed centralized purchase order, holding product identifiers
 * plus quantity and unit cost. ExtendedUnitCost is derived on read; for example, 3 units at 4.25
 * print as 12.75.
 */
using System;

namespace AxisBusinessService.Model.CentralizedPurchaseOrder
{
    /// <summary>
    /// Purchase Order Detail Print Model
    /// </summary>
    public class CentralizedPurchaseOrderDetailPrintModel
    {
        #region Product Info

        public String UPC { get; set; }
        public String Manufacturer { get; set; }
        public String ManufacturerNumber { get; set; }
        public String ItemDescription { get; set; }
        public String ItemNumber { get; set; }
        public String VendorPartNumber { get; set; }

        #endregion

        #region PO Item Info

        public Int32 QtyOrdered { get; set; }      
        public Decimal UnitCost { get; set; }
        public Decimal ExtendedUnitCost 
        { 
            get 
            { 
                return this.QtyOrdered * this.UnitCost; 
            } 
        }

        #endregion
    }
}
