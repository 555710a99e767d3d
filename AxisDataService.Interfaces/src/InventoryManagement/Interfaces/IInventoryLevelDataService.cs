using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.InventoryManagement.Model;
using AxisCommonModel.Product;

namespace AxisDataService.InventoryManagement.Interfaces
{
    /// <summary>
    /// Data service contract of the store's inventory levels and its stock information by UPC.
    /// </summary>
    public interface IInventoryLevelDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Gets the inventory levels of the current store's products.
        /// </summary>
        IList<InventoryLevelModel> GetInventoryLevels();

        /// <summary>
        /// Gets the current store's inventory information for the product with this UPC.
        /// </summary>
        StoreInventoryInformation GetCurrentStoreInventoryInformationByUPC(string upc);
    }
}
