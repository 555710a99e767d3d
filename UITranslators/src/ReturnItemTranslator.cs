/*
 * Converts returned-item records between business and UI models in both directions, including
 * their firearm and serialized non-firearm child lists. The parent conversions call the firearm
 * conversions for each child. They hand the associated purchase order and the serial tracks to
 * their own ToUIModel and ToBusinessModel extensions. Firearm identity travels in two fields: an
 * integer inventory number, and a log number that the UI side keeps on a nested FirearmInventory.
 */
using System.Collections.ObjectModel;
using System.Linq;
using AxisBusinessService.Model.DataModels;
using UIModels;

namespace UITranslators
{
    public static class ReturnItemTranslator
    {
        /// <summary>
        /// The firearm and serialized non-firearm lists are enumerated, so a null list throws; the
        /// purchase order goes through its own translator.
        /// </summary>
        public static ReturnedItem ToUIModel(this ReturnedItemModel model)
        {
            if (model == null) return null;
            // Serialized non-firearms go into a new ObservableCollection built from the translated
            // items, while firearms are materialized with ToList.
            return new ReturnedItem
            {
                
                Id = model.Id,
                UPC = model.UPC,
                Reason = model.Reason,
                SystemPOPurchaseOrderDetailID = model.SystemPOPurchaseOrderDetailId,
                VOHAdjustment = model.VOHAdjustment,
                ShippingPaidBy = model.ShippingPaidBy,
                Active = model.Active ,
                VendorReturnID = model.VendorReturnID,
                QuantityReturned = model.QuantityReturned,
                ReturnedBy = model.ReturnedBy,
                SelectedPO = model.AssociatedPurchaseOrder.ToUIModel(),
                ReturnedFirearms = model.ReturnedFirearms.Select(x => x.ToUIModel()).ToList(),
                ReturnedSerializedNonFirearms = new ObservableCollection<SerialTrack>(model.ReturnedSerializedNonFirearms.Select(x => x.ToUIModel()))
            };
        }
         
        public static ReturnedFirearm ToUIModel(this ReturnedFirearmModel model)
        {
            if (model == null) return null;
            // The explicit int cast throws InvalidOperationException if InventoryNumber is a
            // nullable holding null. The log number is wrapped in a new FirearmInventory that
            // carries only InvNbr, so no other inventory details reach the UI side.
            return new ReturnedFirearm
            {
                Id = model.Id,
                InventoryNumber = (int)model.InventoryNumber,
                FirearmInventory = new FirearmInventory{
                    InvNbr = model.LogNumber
                } 
            };
        }

        public static ReturnedItemModel ToBusinessModel(this ReturnedItem uiModel)
        {
            if (uiModel == null) return null;
            // Both child lists are enumerated, so a null ReturnedFirearms or
            // ReturnedSerializedNonFirearms on the UI model throws ArgumentNullException. Both
            // come back as lists.
            return new ReturnedItemModel
            {
                Id = uiModel.Id,
                UPC = uiModel.UPC,
                Reason = uiModel.Reason,
                SystemPOPurchaseOrderDetailId = uiModel.SystemPOPurchaseOrderDetailID,
                VOHAdjustment = uiModel.VOHAdjustment,
                ShippingPaidBy = uiModel.ShippingPaidBy,
                Active = uiModel.Active ,
                VendorReturnID = uiModel.VendorReturnID,
                QuantityReturned = uiModel.QuantityReturned,
                ReturnedBy = uiModel.ReturnedBy,
                AssociatedPurchaseOrder = uiModel.SelectedPO.ToBusinessModel(),
                ReturnedFirearms = uiModel.ReturnedFirearms.Select(x => x.ToBusinessModel()).ToList(),
                ReturnedSerializedNonFirearms = uiModel.ReturnedSerializedNonFirearms.Select(x=>x.ToBusinessModel()).ToList()
            };
        }
        
        public static ReturnedFirearmModel ToBusinessModel(this ReturnedFirearm uiModel)
        {
            if (uiModel == null) return null;
            // The null-conditional read makes a missing FirearmInventory give a null LogNumber
            // instead of an exception.
            return new ReturnedFirearmModel
            {
                Id = uiModel.Id,
                InventoryNumber = uiModel.InventoryNumber,
                LogNumber = uiModel.FirearmInventory?.InvNbr
            };
        }
    }
}
