/*
 * Converts a vendor-product link from its UI model to the business model, returning null for null
 * input and otherwise copying all nine fields by name.
 */
using AxisBusinessService.Model.DataModels;
using UIModels;

namespace UITranslators
{
    public static class ProductVendorTranslator
    {
        public static ProductVendorModel ToBusinessModel(this ProductVendorUIModel uiModel)
        {
            if (uiModel == null)
            {
                return null;
            }

            // No value is changed on the way, so package quantity, units, quoted cost and priority
            // keep exactly what the UI model holds.
            return new ProductVendorModel
            {
                Id = uiModel.Id,
                VendorId = uiModel.VendorId,
                VendorPartNumber = uiModel.VendorPartNumber,
                Active = uiModel.Active,
                ProductId = uiModel.ProductId,
                PackageQuantity = uiModel.PackageQuantity,
                PackageUnits = uiModel.PackageUnits,
                QuotedCost = uiModel.QuotedCost,
                VendorPriority = uiModel.VendorPriority
            };
        }
    }
}
