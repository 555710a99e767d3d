/*
 * Defines the shared product shape and two related types. ProductModel carries identity, stock
 * quantities, costs, price, min and max levels, and flags for firearm, case, stock and serialized
 * items. It also carries naming fields and its vendor links, and InventoryLevelModel builds on it.
 * ProductVendorCommonModel describes one vendor link: part number, package sizes, optional quoted
 * cost and priority. ProductPricingRequest bundles a received quantity with an optional new cost
 * and price for one product.
 */
using System;
using System.Collections.Generic;

namespace AxisCommonModel.Product
{
    public class ProductModel
    {
        public Int64 ProductId { get; set; }
        
        public bool IsActive { get; set; }

        public string UPC { get; set; }

        public string Description { get; set; }

        public int PhysicalQoH { get; set; }

        public decimal AverageCost { get; set; }

        public decimal LastCost { get; set; }

        public int UnvoucheredQty { get; set; }

        public int QtyOnOrder { get; set; }

        public int QtyOnOrderExcluded { get; set; }

        public int QtyCommitted { get; set; }

        public decimal ValueOnHand { get; set; }

        public bool IsFirearm { get; set; }

        public bool IsCase { get; set; }

        public bool IsStockItem { get; set; }

        public int UnitQtyInCase { get; set; }

        public bool IsSerialized { get; set; }

        public string Manufacturer { get; set; }

        public string ManufacturerReference { get; set; }

        public string Department { get; set; }

        public string ItemDescription { get; set; }

        public decimal Price { get; set; }

        public int MinLevel { get; set; }

        public int MaxLevel { get; set; }

        public bool IsUserDefinedUPC { get; set; }

        public bool IsUserDefinedUPCActive { get; set; }

        public string VendorPartNumber { get; set; }

        public string ItemNumber { get; set; }

        public bool HideProductDetailsDialog { get; set; }

        public string Vendor { get; set; }

        public string Item { get; set; }

        public string DepartmentName { get; set; }

        public string ItemName { get; set; }

        public string ManufacturerName { get; set; }

        public bool IsValidAutoSellOption { get; set; }

        /// <summary>
        /// Nullable and int-sized, unlike the Int64 ProductId.
        /// </summary>
        public int? ReservedProductID { get; set; }

        public int ManufacturerCommittedQty { get; set; }

        /// <summary>
        /// No collection is created here, so this is null until assigned and must be checked before
        /// enumerating.
        /// </summary>
        public ICollection<ProductVendorCommonModel> ProductVendors { get; set; }
    }

    public class ProductPricingRequest
    {
        public int QtyReceived { get; set; }
        /// <summary>
        /// Both are nullable, so a request can carry either value, both or neither.
        /// </summary>
        public decimal? NewCost { get; set; }
        public decimal? Price { get; set; }
        public long ProducId { get; set; }
        public bool CanBackOrder { get; set; }
    }

    public class ProductVendorCommonModel
    {
        public Int64 ProductVendorModelID { get; set; }

        public bool Active { get; set; }

        public Int64 ProductId { get; set; }

        public Int64 VendorId { get; set; }

        public string VendorPartNumber { get; set; }

        public int PackageQuantity { get; set; }

        public int PackageUnits { get; set; }

        /// <summary>
        /// Nullable, so a vendor link can exist without a quoted cost.
        /// </summary>
        public decimal? QuotedCost { get; set; }

        public int VendorPriority { get; set; }
    }
}
