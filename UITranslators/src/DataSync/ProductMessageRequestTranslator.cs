/*
 * Maps a Product to a ProductMessageRequest in a single object initializer, with no queries of its
 * own. The attribute names come from the product's navigation properties, and every other value is
 * either copied as it stands or renamed, such as ItemNmbr becoming ItemNumber.
 */
using TALLARIO.DataLayer;
using UIModels.DataSync;

namespace UITranslators.DataSync
{
    /// <summary>
    /// Builds the product sync request from a product record; the department, item and
    /// manufacturer are sent by their attribute names, which must be loaded.
    /// </summary>
    public static class ProductMessageRequestTranslator
    {
        /// <summary>
        /// A null product gives a null request.
        /// </summary>
        public static ProductMessageRequest ToRequestModel(this Product product)
        {
            // Because it is called as an extension, this method can receive null, and the guard
            // returns before any property is read.
            if (product == null) return null;

            // Both UPC fields take the product's current UPC, so they match. Each attribute name
            // read with ?. gives null when that attribute is null. OriginatingStoreId ?? 0 sends 0
            // for a product with no originating store, since the request's field is not nullable.
            return new ProductMessageRequest
            {
                OriginalProductUPC = product.ProductUPC,
                ProductUPC = product.ProductUPC,
                Active = product.Active,
                IsFirearm = product.IsFirearm,
                IsStockItem = product.IsStockItem,
                ItemNumber = product.ItemNmbr,
                ManufacturerReference = product.ManufacturerReference,
                ProductDescription = product.ProductDescription,
                ShortDescription = product.ShortDescription,
                ExtendedDescription = product.ExtendedDescription,
                Department = product.DepartmentAttribute?.Name,
                Item = product.ItemAttribute?.Name,
                Manufacturer = product.ManufacturerAttribute?.Name,
                ReservedProductID = product.ReservedProductID,
                IsWeb = product.IsWeb,
                WebPrice = product.WebPrice,
                HasSerialTrack = product.HasSerialTrack,
                HasFirearmInventory = product.HasFirearmInventory,
                OriginatingStoreId = product.OriginatingStoreId ?? 0,
                PhysicalQoH = product.PhysicalQoH,
                QtyOnOrder = product.QtyOnOrder,
                QtyCommitted = product.QtyCommitted,
                AutoOrder = product.AutoOrder,
                AdjustedMinMaxBy = product.AdjustedMinMaxBy,
                MinLevel = product.MinLevel,
                MaxLevel = product.MaxLevel,
                Price = product.Price,
                LastCost = product.LastCost,
                AverageCost = product.AverageCost,
                AgeVerification = product.AgeVerification,
                SuggestedMin = product.SuggestedMin,
                SuggestedMax = product.SuggestedMax,
                QtyOnOrderExcluded = product.QtyOnOrderExcluded
            };
        }
    }
}
