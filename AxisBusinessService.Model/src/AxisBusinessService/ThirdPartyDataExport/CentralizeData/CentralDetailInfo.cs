using AxisConstantLibrary.Enums;

namespace AxisBusinessService.ThirdPartyDataExport.CentralizeData
{
    /// <summary>
    /// One sold or returned product of a transaction detail while a central transaction is built:
    /// the product itself, a kit's component, or an item paid off on a layaway, special order or
    /// work order.
    /// </summary>
    public class CentralDetailInfo
    {
        public CentralDetailInfo()
        {
            Quantity = 1;
        }

        /// <summary>
        /// The transaction detail the product was sold on.
        /// </summary>
        public long DetailId { get; set; }
        public string Upc { get; set; }
        public long ProductId { get; set; }
        public int Qoh { get; set; }
        public int Quantity { get; set; }
        public decimal PriceCharged { get; set; }
        public decimal RegularPrice { get; set; }
        public decimal Cogs { get; set; }
        public long? ProductPurchaseId { get; set; }
        public long? ProductReturnId { get; set; }
        public long? LayawayDetailId { get; set; }
        public long? WorkOrderDetailId { get; set; }
        public long? InboundFirearmId { get; set; }
        public long? OutboundFirearmId { get; set; }

        /// <summary>
        /// Set when the item is a kit, whose components are sent in its place.
        /// </summary>
        public long ProductKitId { get; set; }
        public long ProductKitDetailId { get; set; }

        /// <summary>
        /// The position of a kit item among its kit's items.
        /// </summary>
        public int KitInstance { get; set; }

        /// <summary>
        /// The eComTransactionTypeEnum value of the sale or return.
        /// </summary>
        public int TranType { get; set; }
        public eComOrderTypeEnum OrderType { get; set; }
        public bool IsKitProduct { get; set; }
        public bool IsFirearm { get; set; }
        public bool IsCase { get; set; }
        public bool IsVoid { get; set; }

        public bool IsReturn
        {
            get { return TranType == (int)eComTransactionTypeEnum.StoreReturn; }
        }

        /// <summary>
        /// The quantity, negative for a return.
        /// </summary>
        public int QuantitySold
        {
            get { return IsReturn ? -Quantity : Quantity; }
        }

        /// <summary>
        /// The item's id within its transaction: the detail, then the kit detail or the kit item's
        /// position when it is a kit component.
        /// </summary>
        public string CentralDetailInfoId()
        {
            if (ProductKitDetailId > 0)
                return $"{DetailId}-{ProductKitDetailId}";
            return KitInstance > 0 ? $"{DetailId}-{KitInstance}" : DetailId.ToString();
        }
    }
}
