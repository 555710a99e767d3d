/*
 * Carries one receiving line that can be labelled, costed and validated, with its ordered,
 * received, returned and invoiced quantities, costs, price, and firearm and special-order
 * identifiers. It implements IDataErrorInfo by handing each property name to
 * ReceivingItemsValidator. It also implements the invoiced-item and receiving-item validator
 * interfaces.
 */
using System.Collections.Generic;
using System.ComponentModel;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.ModelValidators;

namespace AxisBusinessService.Model.ReceivingModels
{
    public class PrintableItem : IDataErrorInfo, IValidatableInvoicedItem, IValidatableReceivingItem
    {
        public int QtyToPrint { get; set; }
        public bool ShouldPrintLabel { get; set; }
        public FirearmInventoryModel IFirearmInfoModel { get; set; }
        public long ProductID { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string UPC { get; set; }
        public string Description { get; set; }
        public int QtyOrdered { get; set; }

        public int? QtyReceived { get; set; }

        public int QtyReturned { get; set; }

        public int QtyInvoiced { get; set; }

        public bool IsInvoiceCostModified = false;


        public decimal? InvoiceCost { get; set; }

        public bool IsExtCostCalculated = false;

        private decimal _ExtCost;

        public string DiscountPercentOrAmount { get; set; }

        /// <summary>
        /// When IsExtCostCalculated is true, the getter ignores the stored value and returns
        /// InvoiceCost times QtyReceived, with each null counting as zero; for example, 12.50 × 4
        /// gives 50.00. Otherwise it returns whatever was last set. The setter always stores the
        /// value, even while the flag leaves it unused.
        /// </summary>
        public decimal ExtCost
        {
            get
            {
                if (IsExtCostCalculated)
                {
                    return (InvoiceCost ?? decimal.Zero)*(QtyReceived ?? decimal.Zero);
                }
                return _ExtCost;
            }
            set { _ExtCost = value; }
        }

        public bool IsPriceModified = false;
        public decimal Price { get; set; }

        /// <summary>
        /// A read-only view of InvoiceCost, with null read as zero.
        /// </summary>
        public decimal Cost { get { return InvoiceCost ?? decimal.Zero; } }

        public bool IsFirearm { get; set; }

        public string SerialNumber { get; set; }

        public string CustomerName { get; set; }

        public long SpecialOrderID { get; set; }

        public long SpecialOrderDetailID { get; set; }

        public long PurchaseOrderDetailID { get; set; }

        public long InvoicedItemID { get; set; }

        public int QOH { get; set; }

        public decimal? LastCost { get; set; }

        public List<long> ReceivedItemIDs { get; set; }

        public string this[string columnName]
        {
            // Each lookup passes the validator two new empty lists, so nothing carries over
            // between calls.
            get { return ReceivingItemsValidator.GetError(columnName, this, new List<string>(), new List<string>()); }
        }

        /// <summary>
        /// Has a private setter with no assignment in this class, so it stays null.
        /// </summary>
        public string Error { get; private set; }
    }
}
