/*
 * Holds one vendor invoice line, links it to purchase order detail lines and computes its extended
 * cost from invoiced quantity, unit cost and an optional discount.
 */
namespace AxisBusinessService.Model.DataModels
{
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// Invoice Item Model concrete class
    /// </summary>
    public class InvoiceItemModel : BaseModel
    {
        public InvoiceItemModel()
        {
            // Starts empty, so callers can add IDs without a null check.
            this.PurchaseOrderDetailIdList = new List<long>();
        }

        public string UPC { get; set; }

        public IList<long> PurchaseOrderDetailIdList { get; set; }

        public long VendorInvoiceId { get; set; }

        public virtual int QtyInvoiced { get; set; }

        public decimal? InvoiceDiscountPercent { get; set; }

        public decimal? InvoiceDiscountAmount { get; set; }

        public decimal? InvoiceAdjustedCost { get; set; }

        public decimal? InvoiceCost { get; set; }

        public virtual decimal? ShippingCost { get; set; }

        /// <summary>
        /// Multiplies the quantity by NetUnitCost, then applies at most one discount. A set amount
        /// wins and is subtracted unrounded; otherwise a percent, taken as a fraction, scales the
        /// total, which is rounded to two places. Example: 3 at 9.99 is 29.97; percent 0.15 gives
        /// 25.47, amount 5 gives 24.97.
        /// </summary>
        public virtual decimal ExtCost 
        {
            get
            {
                var extCostValue = QtyInvoiced * NetUnitCost;

                if (InvoiceDiscountAmount != null)
                    extCostValue -= (decimal)InvoiceDiscountAmount;
                else if (InvoiceDiscountPercent != null)
                {
                    extCostValue = (1.0M - (decimal)InvoiceDiscountPercent) * extCostValue;
                    extCostValue = Math.Round(extCostValue, 2);
                }
                
                return extCostValue;
            }
        }

        /// <summary>
        /// A null InvoiceCost counts as zero, so ExtCost is then 0 less any discount amount.
        /// </summary>
        public decimal NetUnitCost 
        {
            get
            {
                return InvoiceCost ?? 0.00M;
            }
        }

        public PurchaseOrderDetailModel PurchaseOrderDetail { get; set; }
    }
}
