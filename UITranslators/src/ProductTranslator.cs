/*
 * Maps products between the UI Product and the business ProductModel, and maps inventory-level
 * data to and from the min/max approval grid model. Each method returns null for null input and
 * otherwise copies properties, with renamed pairs such as Id and ProductId, ProductUPC and UPC,
 * and ManufacturerReference and Manufacturer. The two product directions are not symmetric:
 * ToUIModel sets ItemNmbr, IsValidAutoSellOption and ProductVendors, which ToBusinessModel does
 * not carry back. The inventory mapping fills a working copy and an Original copy of each editable
 * value, and the reverse mapping returns only the id and the working values.
 */
using AxisCommonModel.Product;
using AxisCommonModel.Vendor;
using UIModels;
using UIModels.InventoryManagement;
using AxisBusinessService.Model.DataModels;
using AxisConstantLibrary;

namespace UITranslators
{
    public static class ProductTranslator
    {
        /// <summary>
        /// ItemNmbr, IsValidAutoSellOption and ProductVendors are not copied here, so a Product
        /// converted to a ProductModel and back comes out without them.
        /// </summary>
        public static ProductModel ToBusinessModel(this Product product)
        {
            if (product == null)
            {
                return null;
            }

            return new ProductModel
            {
                ProductId = product.Id,
                UPC = product.ProductUPC,
                Description = product.ProductDescription,
                PhysicalQoH = product.PhysicalQoH,
                IsActive = product.Active,
                AverageCost = product.AverageCost,
                LastCost = product.LastCost,
                Price = product.Price,
                UnvoucheredQty = product.UnvoucheredQty,
                QtyOnOrder = product.QtyOnOrder,
                ValueOnHand = product.ValueOnHand,
                IsFirearm = product.IsFirearm,
                IsCase = product.IsCase,
                IsStockItem = product.IsStockItem, 
                IsSerialized = product.IsSerialized,
                Manufacturer = product.ManufacturerReference,
                UnitQtyInCase = product.UnitQtyInCase,
                VendorPartNumber = product.VendorPartNumber,
                HideProductDetailsDialog = product.HideProductDetailsDialog
            };
        }

        /// <summary>
        /// ProductVendors is assigned as a whole, not rebuilt item by item, and ItemNumber from the
        /// business model is placed in the UI property ItemNmbr.
        /// </summary>
        public static Product ToUIModel(this ProductModel model)
        {
            if (model == null)
            {
                return null;
            }

            return new Product
            {
                Id = model.ProductId,
                ProductUPC = model.UPC,
                ProductDescription = model.Description,
                PhysicalQoH = model.PhysicalQoH,
                Active = model.IsActive,
                Price = model.Price,
                AverageCost = model.AverageCost,
                LastCost = model.LastCost,
                UnvoucheredQty = model.UnvoucheredQty,
                QtyOnOrder = model.QtyOnOrder,
                ValueOnHand = model.ValueOnHand,
                IsFirearm = model.IsFirearm,
                IsCase = model.IsCase,
                IsStockItem = model.IsStockItem,
                IsSerialized = model.IsSerialized,
                ManufacturerReference = model.Manufacturer,
                UnitQtyInCase = model.UnitQtyInCase,
                VendorPartNumber = model.VendorPartNumber,
                ItemNmbr = model.ItemNumber,
                HideProductDetailsDialog = model.HideProductDetailsDialog,
                IsValidAutoSellOption = model.IsValidAutoSellOption,
                ProductVendors = model.ProductVendors
            };
        }

        /// <summary>
        /// The min and max, the adjustment type and the auto-order flag are each written twice,
        /// once to the editable property and once to its Original counterpart. Each pair therefore
        /// starts equal: a CurrentMin of 5 gives a CurrentMin of 5 and an OriginalCurrentMin of 5.
        /// </summary>
        public static MinMaxApprovalUIModel ToInventoryLevelUIModel(this InventoryLevelModel model)
        {
            if (model == null)
            {
                return null;
            }

            // Here the UI Manufacturer comes from Manufacturer and ManufacturerNumber comes from
            // ManufacturerReference. In ToUIModel, by contrast, ManufacturerReference is filled
            // from Manufacturer.
            return new MinMaxApprovalUIModel
            {
                Id = model.ProductId,
                UPC = model.UPC,
                Item = model.Item,
                VendorPartNumber = model.VendorPartNumber,
                Vendor = model.Vendor,
                QOH = model.PhysicalQoH,
                Active = model.IsActive,
                Department = model.Department,
                Manufacturer=model.Manufacturer,
                ManufacturerNumber = model.ManufacturerReference,
                ItemDescription=model.Description,
                Alert = model.Alert,
                AdjustedMinMaxType = model.MinMaxAdjustedType,
                OriginalAdjustedMinMaxType = model.MinMaxAdjustedType,
                LastUpdateDateTime = model.LastSuggestedUpdateDateTime,
                OriginalCurrentMax = model.CurrentMax,
                OriginalCurrentMin = model.CurrentMin,
                CurrentMin = model.CurrentMin,
                CurrentMax=model.CurrentMax,
                SuggestedMax=model.SuggestedMax,
                SuggestedMin=model.SuggestedMin,
                OriginalSuggestedMax = model.SuggestedMax,
                OriginalSuggestedMin = model.SuggestedMin,
                AverageCost = model.AverageCost,
                Price = model.Price,
                QtyOnOrder = model.QtyOnOrder,
                QtyOnOrderExcluded=model.QtyOnOrderExcluded,
                QtyCommitted=model.QtyCommitted,
                OriginalCurrentAutoOrder = model.AutoOrder,
                CurrentAutoOrder=model.AutoOrder,
                MTDSales = model.MTDSales,
                MTDQtySold = model.MTDQtySold,
                YTDSales = model.YTDSales,
                YTDQtySold = model.YTDQtySold,
                TTMSales = model.TTMSales,
                TTMQtySold = model.TTMQtySold,
                PYSales = model.PYSales,
                PYQtySold = model.PYQtySold
            };
        }

        /// <summary>
        /// Only the id and the editable values come back: the adjustment type, current and
        /// suggested min and max, and auto-order. Descriptions, sales figures, quantities and the
        /// Original values are left unset on the returned model.
        /// </summary>
        public static InventoryLevelModel ToInventoryLevelBussinessModel(this MinMaxApprovalUIModel uiModel)
        {
            if (uiModel == null)
            {
                return null;
            }

            // AutoOrder is taken from CurrentAutoOrder, the editable value, not from
            // OriginalCurrentAutoOrder.
            return new InventoryLevelModel
            {
                ProductId = uiModel.Id,
                MinMaxAdjustedType = uiModel.AdjustedMinMaxType,
                CurrentMin = uiModel.CurrentMin,
                CurrentMax = uiModel.CurrentMax,
                SuggestedMax = uiModel.SuggestedMax,
                SuggestedMin = uiModel.SuggestedMin,
                AutoOrder=uiModel.CurrentAutoOrder
            };
        }
    }
}
