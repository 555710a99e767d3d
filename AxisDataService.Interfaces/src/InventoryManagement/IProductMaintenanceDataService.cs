using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisCommonModel.Interfaces;
using AxisCommonModel.InventoryManagement;

namespace AxisDataService.Interfaces.InventoryManagement
{
    /// <summary>
    /// Data service contract of the product maintenance list: the products shown for maintenance,
    /// with the chosen attribute columns.
    /// </summary>
    public interface IProductMaintenanceDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Gets the products for maintenance; inactive ones only when showInactive is set.
        /// </summary>
        IEnumerable<ProductMaintenanceModel> GetProductMaintenanceProducts(bool showInactive, IList<IAttributeModel> attributeModels);
    }
}
