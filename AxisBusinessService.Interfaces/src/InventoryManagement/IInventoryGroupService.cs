/*
 * Runs stock-takes. It creates and deletes groups, lists them with their filters and candidate
 * products, records counts one at a time or from an import, and marks a group complete. It also
 * reports stock adjustments over a date range.
 */
using System;
using System.Collections.Generic;
using AxisBusinessService.InventoryManagement.Model;
using AxisBusinessService.Model.InventoryManagement;
using AxisCommonModel.Interfaces;

namespace AxisBusinessService.Interfaces.InventoryManagement
{
    /// <summary>
    /// The stock-take groups and their counts.
    /// </summary>
    public interface IInventoryGroupService
    {
        IEnumerable<InventoryGroupModel> GetInventoryGroups();

        InventoryGroupModel GetInventoryGroupModelById(int inventoryGroupId);

        IList<InventoryGroupFilterModel> GetInventoryGroupFilters(int inventoryGroupId);

        IEnumerable<ProductStockAdjustmentReportModel> GetProductStockAdjustments(DateTime startDate, DateTime endDate);

        IList<InventoryGroupAddModel> GetInventoryProducts(IList<IAttributeModel> attributeModels);

        List<string> GetStockDiscrepancyReasonProducts();

        void MarkInventoryGroupAsComplete(int groupId);

        bool IsGroupAvailableForStockTaking(int groupId);

        /// <summary>
        /// Sets the count of one group product, as the name says, whether or not a count exists
        /// yet.
        /// </summary>
        void UpdateOrCreateProductCount(long inventoryGroupProductId, int count);

        /// <summary>
        /// Works on a whole group at once, unlike the per-product count update above.
        /// </summary>
        void UpdateZeroCounts(int groupId);

        /// <summary>
        /// Create and delete use request and response objects, unlike the other members, which take
        /// and return plain values.
        /// </summary>
        CreateInventoryGroupResponse CreateGroup(CreateInventoryGroupRequest request);

        bool IsGroupAlreadyCreated(string groupName);

        DeleteInventoryGroupResponse DeleteGroup(int groupId);

        /// <summary>
        /// The isAmend flag tells whether the imported counts amend counts the group already holds.
        /// </summary>
        void SaveImportCounts(List<InventoryCountModel> excelData, int groupId, bool isAmend);

        void SaveStockTakingData(int inventoryGroupId);
    }
}
