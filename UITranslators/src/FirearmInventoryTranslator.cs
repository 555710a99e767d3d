/*
 * Maps firearm inventory records between the business model and the UI model in both directions,
 * and maps a serial tracking UI record to its business model. Each method copies properties one to
 * one into a new object and returns null for a null source; no state is shared between calls. The
 * two inventory directions are not symmetric: going from UI to business leaves out the inventory
 * number and the firearm description, so a round trip through ToUIModel and ToBusinessModel drops
 * both.
 */
using AxisBusinessService.Model.DataModels;
using UIModels;

namespace UITranslators
{
    /// <summary>
    /// This class contains helper methods to convert business FirearmInventoryModel models to UI models and vice versa.
    /// </summary>
    public static class FirearmInventoryTranslator
    {
        /// <summary>
        /// Converts <see cref="FirearmInventoryModel"/> to <see cref="FirearmInventory"/>.
        /// </summary>
        /// <param name="model">The <see cref="FirearmInventoryModel"/>.</param>
        /// <returns>The <see cref="FirearmInventory"/>.</returns>
        public static FirearmInventory ToUIModel(this FirearmInventoryModel model)
        {
            // A null business model yields null rather than an empty UI record.
            if (model == null)
            {
                return null;
            }

            // Copies every business field, including InventoryNumber and FirearmDescription; only
            // the product id's name changes, from ProductId to ProductID.
            return new FirearmInventory
            {
                Id = model.Id,
                InventoryNumber = model.InventoryNumber,
                Manufacturer = model.Manufacturer,
                Importer = model.Importer,
                Model = model.Model,
                SerialNumber = model.SerialNumber,
                BarrelLength = model.BarrelLength,
                GaugeCaliber = model.GaugeCaliber,
                TypeOfAction = model.TypeOfAction,
                FirearmDescription = model.FirearmDescription,
                Description = model.Description,
                Condition = model.Condition,
                Status = model.Status,
                Location = model.Location,
                PublicDisplay = model.PublicDisplay,
                Antique = model.Antique,
                UPC = model.UPC,
                ProductID = model.ProductId,
                ManufacturerNbr = model.ManufacturerNbr,
                InvNbr = model.InvNbr,
                NewUsed = model.NewUsed,
                CustomerName = model.CustomerName,
                Cost = model.Cost,
                SalesPrice = model.SalesPrice,
                IsForm331012Firearm = model.IsForm331012Firearm,
                IsManufacturingBoundBook = model.IsManufacturingBoundBook
            };
        }

        /// <summary>
        /// Converts <see cref="FirearmInventory"/> to <see cref="FirearmInventoryModel"/>.
        /// </summary>
        /// <param name="uiModel">The <see cref="FirearmInventory"/>.</param>
        /// <returns>The <see cref="FirearmInventoryModel"/>.</returns>
        public static FirearmInventoryModel ToBusinessModel(this FirearmInventory uiModel)
        {
            // A null UI record yields null, so callers must check before saving.
            if (uiModel == null)
            {
                return null;
            }

            // InventoryNumber and FirearmDescription are not set here, so they keep the business
            // model's defaults whatever the UI record held.
            return new FirearmInventoryModel
            {
                Id = uiModel.Id,
                Manufacturer = uiModel.Manufacturer,
                Importer = uiModel.Importer,
                Model = uiModel.Model,
                SerialNumber = uiModel.SerialNumber,
                BarrelLength = uiModel.BarrelLength,
                GaugeCaliber = uiModel.GaugeCaliber,
                TypeOfAction = uiModel.TypeOfAction,
                Description = uiModel.Description,
                Condition = uiModel.Condition,
                Status = uiModel.Status,
                Location = uiModel.Location,
                PublicDisplay = uiModel.PublicDisplay,
                Antique = uiModel.Antique,
                UPC = uiModel.UPC,
                ProductId = uiModel.ProductID,
                ManufacturerNbr = uiModel.ManufacturerNbr,
                InvNbr = uiModel.InvNbr,
                NewUsed = uiModel.NewUsed,
                CustomerName = uiModel.CustomerName,
                Cost = uiModel.Cost,
                SalesPrice = uiModel.SalesPrice,
                IsForm331012Firearm = uiModel.IsForm331012Firearm,
                IsManufacturingBoundBook = uiModel.IsManufacturingBoundBook
            };
        }

        /// <summary>
        /// Converts <see cref="SerialTrack"/> to <see cref="SerialTrackModel"/>.
        /// </summary>
        /// <param name="uiModel">The <see cref="SerialTrack"/>.</param>
        /// <returns>The <see cref="SerialTrackModel"/>.</returns>
        public static SerialTrackModel ToBusinessModel(this SerialTrack uiModel)
        {
            // A null serial track record yields null.
            if (uiModel == null)
            {
                return null;
            }

            // Only identity, manufacturer, serial number, description, UPC, product id and
            // customer name are carried over; any other SerialTrackModel properties keep their
            // defaults.
            return new SerialTrackModel
            {
                Id = uiModel.Id,
                Manufacturer = uiModel.Manufacturer,
                SerialNumber = uiModel.SerialNumber,
                Description = uiModel.Description,
                UPC = uiModel.UPC,
                ProductId = uiModel.ProductID,
                CustomerName = uiModel.CustomerName
            };
        }
    }
}
