/*
 * Holds one product line of a centralized purchase order as a bindable object whose derived
 * columns are computed on each read rather than stored. The setters for the ordered quantity,
 * estimated cost and distribution total each raise property-change notifications for every column
 * that depends on them, so a bound grid redraws those cells together. The ordered quantity and
 * estimated cost setters also set IsDirty, while the distribution total is supplied from outside
 * through its setter. RemainingDistributionQty compares that total against the ordered quantity.
 */
using AxisBusinessService.Model.DataModels;
using Axis.Shared.Common.Helpers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using Prism.Mvvm;
using System.Linq.Expressions;

namespace AxisBusinessService.Model.CentralizedPurchaseOrder
{
    /// <summary>
    /// One product line on a central purchase order; its ordered quantity is split among stores
    /// through distributions.
    /// </summary>
    public class CentralizedPurchaseOrderDetailModel : BindableBase
    {
        /// <summary>
        /// AutoGenerateField = false keeps these identifiers and the dirty flag out of grids that
        /// build their columns from the Display attributes.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long CentralizedPurchaseOrderDetailID { get; set; }

        [Display(Name = "Company ID", AutoGenerateField = false)]
        public int CompanyID { get; set; }

        [Display(Name = "Store ID", AutoGenerateField = false)]
        public int StoreID { get; set; }

        [Display(AutoGenerateField = false)]
        public long CentralizedPurchaseOrderID { get; set; }

        [Display(AutoGenerateField = false)]
        public long ProductID { get; set; }

        /// <summary>
        /// A plain auto-property with no change notification, so setting or clearing it never
        /// raises PropertyChanged.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsDirty { get; set; }

        [Display(Name = "UPC", Description = "Product UPC")]
        public string UPC { get; set; }

        [Display(Name = "Item Description", Description = "Item Description")]
        public string ItemDescription { get; set; }

        [Display(Name = "Department", Description = "Department Attribute Descriptor")]
        public string Department { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string Manufacturer { get; set; }

        [Display(Name = "MFG #", Description = "Manufacturer Reference Number")]
        public string ManufacturerNumber { get; set; }

        [Display(Name = "Item", Description = "Item Attribute Descriptor")]
        public string Item { get; set; }

        [Display(Name = "Item #", Description = "Item Number")]
        public string ItemNmbr { get; set; }

        [Display(Name = "Vendor Part #", Description = "Vendor Part Number")]
        public string VendorPartNumber { get; set; }

        /// <summary>
        /// Starts at 0, so assigning 0 to a new instance raises nothing and leaves IsDirty false.
        /// </summary>
        private int _qtyOrdered;
        [Display(Name = "Order Qty", Description = "Order Quantitiy")]
        [ReadOnly(false)]
        public int QtyOrdered
        {
            get { return _qtyOrdered; }
            set
            {
                // Without this guard, re-entering the same quantity would still mark the line
                // dirty.
                if (value != _qtyOrdered)
                {
                    _qtyOrdered = value;

                    // Every value derived from the quantity is re-announced so bound grids refresh
                    // together.
                    OnPropertyChanged(() => QtyOrdered);
                    OnPropertyChanged(() => ExtendedEstimatedCost);
                    OnPropertyChanged(() => RemainingDistributionQty);
                    OnPropertyChanged(() => CentralizedPurchaseOrderDistributionQtySum);

                    // Marks the line for saving; nothing here ever resets it.
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Starts at 0; decimal equality compares values, so assigning 3.250 when 3.25 is stored
        /// counts as no change and is skipped.
        /// </summary>
        private decimal _estimatedCost;
        [Display(Name = "Estimated Cost", Description = "Estimated Cost of Products Ordered")]
        [ReadOnly(false)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal EstimatedCost
        {
            get { return _estimatedCost; }
            set
            {
                if (value != _estimatedCost)
                {
                    _estimatedCost = value;

                    OnPropertyChanged(() => EstimatedCost);
                    // Only ExtendedEstimatedCost really depends on cost; the other notifications
                    // just refresh the bindings.
                    OnPropertyChanged(() => ExtendedEstimatedCost);
                    OnPropertyChanged(() => RemainingDistributionQty);
                    OnPropertyChanged(() => CentralizedPurchaseOrderDistributionQtySum);

                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Has no backing field; the value is recomputed on every read, which is why both setters
        /// must announce it.
        /// </summary>
        [Display(Name = "Ext Estimated Cost", Description = "Extended Estimated Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal ExtendedEstimatedCost
        {
            // Example: 10 units at 3.25 give 32.50.
            get { return (decimal) QtyOrdered * EstimatedCost; }
        }

        /// <summary>
        /// Read-only in the grid because it is derived from the ordered and distributed totals.
        /// </summary>
        [Display(Name = "Distribution Remaining", Description = "Quantity Remaining to Distribute")]
        [ReadOnly(true)]
        public int RemainingDistributionQty
        {
            // Goes negative when stores were given more than was ordered; example: 10 ordered, 12
            // distributed gives -2.
            get { return QtyOrdered - CentralizedPurchaseOrderDistributionQtySum; }
        }

        /// <summary>
        /// The quantity already given to stores. Nothing in this class adds it up from
        /// distributions, so whatever owns them must assign it for RemainingDistributionQty to be
        /// correct.
        /// </summary>
        private int _cpoDistributionQtySum;
        [Display(AutoGenerateField = false)]
        public int CentralizedPurchaseOrderDistributionQtySum
        {
            get
            {
                return _cpoDistributionQtySum;
            }
            set
            {
                // Unlike QtyOrdered and EstimatedCost, changing the sum does not set IsDirty.
                if (value != _cpoDistributionQtySum)
                {
                    _cpoDistributionQtySum = value;

                    // EstimatedCost is announced here even though it has not changed, which only
                    // makes listeners refresh it. Example: with 10 ordered, raising the sum from 8
                    // to 10 moves RemainingDistributionQty from 2 to 0.
                    OnPropertyChanged(() => EstimatedCost);
                    OnPropertyChanged(() => ExtendedEstimatedCost);
                    OnPropertyChanged(() => RemainingDistributionQty);
                    OnPropertyChanged(() => CentralizedPurchaseOrderDistributionQtySum);
                }
            }
        }
    }
}
