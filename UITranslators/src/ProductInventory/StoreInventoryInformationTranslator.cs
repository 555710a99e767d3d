/*
 * Copies a store's name and its on-hand, committed and on-order quantities into the UI model. The
 * source's QtyOnOrdered feeds QtyOnOrder. A null model is not checked and throws.
 */
using AxisBusinessService.InventoryManagement.Model;
using UIModels.InventoryManagement;

namespace UITranslators.ProductInventory
{
    public static class StoreInventoryInformationTranslator
    {
        public static StoreInventoryInformationUIModel ToUIModel(this StoreInventoryInformation model)
        {
            return new StoreInventoryInformationUIModel
            {
                StoreName = model.StoreName,
                QoH = model.QoH,
                QtyCommitted = model.QtyCommitted,
                QtyOnOrder = model.QtyOnOrdered,
            };
        }
    }
}
