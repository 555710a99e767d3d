/*
 * Works on the products inside a stock-take group. It covers their counts and totals, the loss or
 * gain reason, removing a product, and checking whether a UPC is already in a given group or in an
 * active one.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AxisBusinessService.InventoryManagement.Model;
using AxisBusinessService.Model.InventoryManagement;

namespace AxisBusinessService.Interfaces.InventoryManagement
{
    /// <summary>
    /// The products of the stock-take groups.
    /// </summary>
    public interface IInventoryGroupProductService
    {
        int GetProductTotalCount(long inventoryGroupProductId);

        bool AnyCountEnteredForProduct(long inventoryGroupProductId);

        /// <summary>
        /// The group-wide reads take the int group id, while the per-product members take the long
        /// inventoryGroupProductId.
        /// </summary>
        ObservableCollection<InventoryCountModel> GetInventoryCountData(int groupId);

        IEnumerable<InventoryGroupProductTotalCount> GetGroupProductTotalCounts(int groupId);

        void UpdateLossGainReason(long inventoryGroupProductId, string lossGainReason);

        void DeleteInventoryGroupProduct(long inventoryGroupProductId);

        bool IsProductUPCInActiveProductGroup(string productUpc);

        bool IsUPCInInventoryGroup(string upc, int inventoryGroupId);
    }
}
