/*
 * Bindable grid row for one store's share of a centralized purchase order detail line, with
 * display attributes deciding which columns an auto-generating grid shows and how they are
 * formatted. QtyOrdered is the only property that raises change notifications, and when it changes
 * it also re-announces ExtendedUnitCost, because that value is computed from it. The other
 * settable properties raise nothing, so editing UnitCost or RetailPrice after binding does not
 * refresh the computed columns. GpPercent is computed on every read from RetailPrice and UnitCost.
 */
using Axis.Shared.Common.Helpers;
using Prism.Mvvm;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

namespace AxisBusinessService.Model.CentralizedPurchaseOrder
{
    public class CentralizedPurchaseOrderDetailDistributionModel : BindableBase
    {
        [Display(AutoGenerateField = false)]
        public long CentralizedPurchaseOrderDetailDistributionID { get; set; }

        [Display(Name = "Company ID", AutoGenerateField = false)]
        public int CompanyID { get; set; }

        [Display(Name = "Store ID", AutoGenerateField = false)]
        public int StoreID { get; set; }

        [Display(AutoGenerateField = false)]
        public long CentralizedPurchaseOrderDetailID { get; set; }

        [Display(AutoGenerateField = false)]
        public int DistributionStoreID { get; set; }

        [Display(Name = "Store", Description = "Store Name")]
        public string StoreName { get; set; }

        private int qtyOrdered;
        [Display(Name = "Order Qty", Description = "Order Quantitiy")]
        [ReadOnly(false)]
        public int QtyOrdered
        {
            get { return qtyOrdered; }
            set
            {
                // Reassigning the same quantity is ignored, so no redundant change events reach
                // the grid.
                if (value != qtyOrdered)
                {
                    qtyOrdered = value;

                    OnPropertyChanged(() => QtyOrdered);
                    // ExtendedUnitCost has no setter, so this notification is the only way a bound
                    // view learns that the product it shows has changed.
                    OnPropertyChanged(() => ExtendedUnitCost);
                }
            }
        }

        [Display(Name = "QoH", Description = "Quantity on Hand")]
        public int? QoH { get; set; }      

        [Display(Name = "On Order", Description = "Current Quantity On Order")]
        public int? QtyOnOrder { get; set; }

        [Display(Name = "Committed", Description = "Committed")]
        public int? QtyCommitted { get; set; }

        [Display(Name = "Retail Price", Description = "Current Retail Price")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public Decimal? RetailPrice { get; set; }

        [Display(Name = "Unit Cost", Description = "Unit Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public Decimal UnitCost { get; set; }

        [Display(Name = "Ext Unit Cost", Description = "Extended Unit Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public Decimal ExtendedUnitCost
        {
            // Computed on each read; for example, a UnitCost of 2.50 with QtyOrdered 4 gives
            // 10.00.
            get { return this.UnitCost * QtyOrdered; }
        }

        [Display(Name = "GP %", Description = "GP % = GP $ divided by Retail Price")]
        [DisplayFormat(DataFormatString = "{0:0.00\\%}")]
        public Decimal? GpPercent
        {
            get
            {  
                // Without a retail price no margin can be computed, so the cell is left empty
                // instead of showing a number.
                if (!RetailPrice.HasValue)
                {
                    return null;
                }

               // The helper's result is multiplied by 100 and rounded to two places because the
               // escaped \% in the display format adds a literal percent sign without scaling; a
               // helper result of 0.3456 displays as 34.56%. Math.Round here uses the default
               // to-even rule at midpoints.
               return Math.Round(FieldCalculations.GrossProfitPercent(RetailPrice.Value, UnitCost) * 100, 2); 
            }
        }

        [Display(Name = "Min Qty", Description = "Current Min Quantity")]
        public int? MinQty { get; set; }
        
        [Display(Name = "Max Qty", Description = "Current Max Quantity")]
        public int? MaxQty { get; set; }

        [Display(Name = "Auto Order", Description = "Auto Order")]
        public string AutoOrder { get; set; }

    }
}
