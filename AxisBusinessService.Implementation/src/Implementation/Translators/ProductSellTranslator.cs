/*
 * Translates product sell links, each joining a parent product to another product sold with it.
 * ToModel flattens details of the linked product, reached through Product1, into the model and
 * derives two flags from the sell type. ToNewEntity starts a new link as active and fills it
 * through UpdateEntity, which refreshes the common fields.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.Model.ProductSell;
using Axis.Shared.Common.Enums;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.Translators
{
    public static class ProductSellTranslator
    {
        public static ProductSell ToNewEntity(this ProductSellModel model)
        {
            if (model == null)
                return null;

            // Active is set only here. UpdateEntity never touches it, so an existing link keeps
            // its active state through updates.
            var ps = new ProductSell { Active = true }; //should  default to true
            return ps.UpdateEntity(model);
        }

        public static ProductSellModel ToModel(this ProductSell entity)
        {
            if (entity == null)
                return null;

            // Product1 and its department and manufacturer attributes are read with no null
            // checks, so they must be loaded. IsAutoAdd and IsSuggestedProduct each compare the
            // raw byte with one enum code, so at most one is true. A sell type that matches
            // neither leaves both flags false.
            return new ProductSellModel
            {
                ProductSellID = entity.ProductSellID,
                ParentProductID = entity.ProductID,
                SellProductID = entity.Product1.ProductID,
                ProductImageID = entity.Product1.ProductImageId,
                SuggestedPriority = entity.SuggestedPriority,
                SellType = (ProductSellTypeEnum) entity.SellType,
                IsAutoAdd = entity.SellType == (byte)ProductSellTypeEnum.AutoAdd,
                IsSuggestedProduct = entity.SellType == (byte)ProductSellTypeEnum.SuggestedProduct,
                ProductUPC = entity.Product1.ProductUPC,
                Qty = entity.SellQty,
                ProductDescription = entity.Product1.ProductDescription,
                Department = entity.Product1.DepartmentAttribute.Name,
                Manufacturer = entity.Product1.ManufacturerAttribute.Name,
                ManufacturerNumber = entity.Product1.ManufacturerReference,
                ItemNumber = entity.Product1.ItemNmbr,
                ProductPrice = entity.Product1.Price,
                QoH = entity.Product1.PhysicalQoH
            };
        }

        public static ProductSell UpdateEntity(this ProductSell entity, ProductSellModel model)
        {
            if (model == null)
                return entity;

            // ProductSellID is not copied. SellType is stored as the enum's byte, which ToModel
            // casts back.
            entity.ProductID = model.ParentProductID;
            entity.SellProductID = model.SellProductID;
            entity.SellQty = model.Qty;
            entity.SuggestedPriority = model.SuggestedPriority;
            entity.SellType = (byte) model.SellType;

            HelperFunctions.UpdateCommonFields(entity);
            return entity;
        }
    }
}
