using System.Collections.Generic;
using System.Collections.ObjectModel;

using AxisBusinessService.InventoryManagement.Model;
using AxisBusinessService.Model.InventoryManagement;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.InventoryManagement
{
    /// <summary>
    /// Data service contract of InventoryGroupProductDataService: per-product count state, loss/gain reasons.
    /// </summary>
    public interface IInventoryGroupProductDataService
    {
        /// <summary>
        /// Get all the Ids of the Products in Active Inventory Groups.
        /// </summary>
        List<long> GetActiveStockTakingProductIds();

        bool AnyProductCountSubmitted(int groupId);

        bool AnyProductCountEntered(long inventoryGroupProductId);

        /// <summary>
        /// Return all the products associated with the passed Product Ids, showing the active group they are linked to
        /// </summary>
        List<ProductErrorUIModel> GetProductInformationByIDs(List<long> productIds);

        int GetProductTotalCount(long productId);

        /// <summary>
        /// Updates the InventoryGroupProduct with the submitted loss gain reason for inventory count
        /// </summary>
        void UpdateLossGainReason(long inventoryGroupProductId, string lossGainReason);

        IList<string> GetActiveProductUPCsByGroupId(int groupId);

        /// <summary>
        /// Gets all Active Stock Gain Reasons
        /// </summary>
        List<StockDiscrepancyReason> GetAllStockGainReasons();

        void DeleteInventoryGroupProduct(long inventoryGroupProductId);

        bool IsProductUPCInActiveProductGroup(string productUpc);

        bool IsUPCInInventoryGroup(string upc, int inventoryGroupId);

        bool IsProductStillCountable(long inventoryProductId);

        /// <summary>
        /// One count row per product of the group, with this machine's count and the total of all
        /// machines.
        /// </summary>
        ObservableCollection<InventoryCountModel> GetInventoryCountData(int groupId);

        /// <summary>
        /// The total count of each product of the group and whether it has been submitted.
        /// </summary>
        IEnumerable<InventoryGroupProductTotalCount> GetGroupProductTotalCounts(int groupId);
    }
}
