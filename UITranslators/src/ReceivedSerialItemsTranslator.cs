/*
 * Maps a received serial item both ways between the business model and the screen model through a
 * pair of extension methods. Each method builds a fresh object from the other's eighteen
 * properties. Both directions copy the same set of fields, so a field added to one model must also
 * be added to both initializers.
 */
using AxisBusinessService.Model.DataModels;
using UIModels;

namespace UITranslators
{
    /// <summary>
    /// Extension methods that copy received serial item fields between the business model and the
    /// screen model, one property to one property.
    /// </summary>
    public static class ReceivedSerialItemsTranslator
    {
        /// <summary>
        /// Has no null guard, so a null model throws here. Product id changes casing between the
        /// two models.
        /// </summary>
        public static ReceivedSerialItem ToUIModel(this ReceivedSerialItemModel model)
        {
            // Values are assigned as read, with no defaulting or validation, so a null
            // CustomerName or a zero Cost reaches the screen item unchanged.
            return new ReceivedSerialItem
            {
                Active = model.Active,
                CustomerName = model.CustomerName,
                Description =  model.Description,
                Id = model.Id,
                Manufacturer = model.Manufacturer,
                ProductID = model.ProductId,
                SerialNumber = model.SerialNumber,
                UPC = model.UPC,
                Cost = model.Cost,
                Model = model.Model,
                TypeOfAction = model.TypeOfAction,
                VendorPartNumber = model.VendorPartNumber,
                Importer = model.Importer,
                BarrelLength = model.BarrelLength,
                GaugeCaliber = model.GaugeCaliber,
                IsForm331012Firearm = model.IsForm331012Firearm,
                ManufacturerNbr = model.ManufacturerNbr,
                IsManufacturingBoundBook = model.IsManufacturingBoundBook
            };
        }

        /// <summary>
        /// Inverse of ToUIModel: it reads the screen item's ProductID into ProductId. It also uses
        /// item without a null check, so a null item throws, unlike the ReturnItemTranslator
        /// methods, which return null.
        /// </summary>
        public static ReceivedSerialItemModel ToBusinessModel(this ReceivedSerialItem item)
        {
            // This field list must stay in step with the one in ToUIModel; a property set in only
            // one initializer is lost on a round trip back to the business model.
            return new ReceivedSerialItemModel
            {
                Active = item.Active,
                CustomerName = item.CustomerName,
                Description =  item.Description,
                Id = item.Id,
                Manufacturer = item.Manufacturer,
                ProductId = item.ProductID,
                SerialNumber = item.SerialNumber,
                UPC = item.UPC,
                Cost = item.Cost,
                Model = item.Model,
                TypeOfAction = item.TypeOfAction,
                VendorPartNumber = item.VendorPartNumber,
                Importer = item.Importer,
                BarrelLength = item.BarrelLength,
                GaugeCaliber = item.GaugeCaliber,
                IsForm331012Firearm = item.IsForm331012Firearm,
                ManufacturerNbr = item.ManufacturerNbr,
                IsManufacturingBoundBook = item.IsManufacturingBoundBook
            };
        }
    }
}
