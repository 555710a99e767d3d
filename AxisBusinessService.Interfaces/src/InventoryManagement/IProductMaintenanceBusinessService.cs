/*
 * Loads products for bulk maintenance as an observable collection, filtered by the given
 * attributes; showInactive chooses whether inactive products are included.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AxisCommonModel.Interfaces;
using AxisCommonModel.InventoryManagement;

namespace AxisBusinessService.Interfaces.InventoryManagement
{
    /// <summary>
    /// Maintenance of products in bulk.
    /// </summary>
    public interface IProductMaintenanceBusinessService
    {
        ObservableCollection<ProductMaintenanceModel> GetProductMaintenanceProducts(bool showInactive, IList<IAttributeModel> attributeModels);
    }
}
