using System.Collections.Generic;
using AxisCommonModel.Product;

namespace AxisBusinessService.InventoryManagement.Interfaces
{
    /// <summary>
    /// Minimum and maximum stock levels of products and their alerts.
    /// </summary>
    public interface IInventoryLevelService
    {
        /// <summary>
        /// Gets inventory levels.
        /// </summary>
        IList<InventoryLevelModel> GetInventoryLevels();

        /// <summary>
        /// Updates the minimum and maximum for selected products.
        /// </summary>
        void UpdateProductMinMax(List<InventoryLevelModel> requestModels);
    }
}
