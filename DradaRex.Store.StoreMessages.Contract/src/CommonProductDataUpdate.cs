/*
 * Shared product fields live in CommonProductData records. These are batched into a
 * CommonProductDataUpdate message, whose constructor starts the list empty. The same record type
 * is also nested in ProductMessage as CommonData.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class CommonProductData
    {
        public string OriginalProductUPC { get; set; }
        public string ProductUPC { get; set; }
        public bool Active { get; set; }
        public bool IsFirearm { get; set; }
        public bool IsStockItem { get; set; }
        public string ItemNumber { get; set; }
        public string ManufacturerReference { get; set; }
        public string ProductDescription { get; set; }
        public string ShortDescription { get; set; }
        public string ExtendedDescription { get; set; }
        public string Department { get; set; }
        public string Item { get; set; }
        public string Manufacturer { get; set; }
        public int? ReservedProductID { get; set; }
        public bool IsWeb { get; set; }
        public decimal WebPrice { get; set; }
        public bool HasSerialTrack { get; set; }
        public bool HasFirearmInventory { get; set; }
        /// <summary>
        /// Unlike the nullable OriginatingStoreId on several other messages, this one is a plain
        /// int and reads 0 when unset.
        /// </summary>
        public int OriginatingStoreId { get; set; }

        /// <summary>
        /// Writes the two UPCs, the item number and the description, with no base text. For
        /// example, "123", "456", "X1" and "Widget" give "OriginalProductUPC:123; ProductUPC:456;
        /// ItemNumber:X1; ProductDescription:Widget". A null field becomes empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("OriginalProductUPC:{0}; ProductUPC:{1}; ItemNumber:{2}; ProductDescription:{3}",
                OriginalProductUPC,
                ProductUPC,
                ItemNumber,
                ProductDescription);
        }
    }

    public class CommonProductDataUpdate : AxisStoreDistributableOutboundMessage
    {
        public CommonProductDataUpdate()
        {
            CommonProductDataUpdateList = new List<CommonProductData>();
        }

        public List<CommonProductData> CommonProductDataUpdateList { get; set; }
    }
}
