/*
 * Declares the stock-taking group contract. Groups are found by id or name and built from products
 * matching attribute filters. They are counted one product at a time or from a batch of
 * spreadsheet rows, then completed, deleted or cleared of partial counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AxisBusinessService.InventoryManagement.Model;
using AxisBusinessService.Model.InventoryManagement;
using AxisCommonModel.Interfaces;
using AxisConstantLibrary;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.InventoryManagement
{
    /// <summary>
    /// Data service contract of InventoryGroupDataService: stock-taking groups: list/get/delete/complete, per-machine counts, save counts (spreadsheet rows), zero counts, stock adjustments.
    /// </summary>
    public interface IInventoryGroupDataService
    {
        /// <summary>
        /// Returns models, while GetAllInventoryGroups returns the raw entities.
        /// </summary>
        IEnumerable<InventoryGroupModel> GetInventoryGroups();

        InventoryGroupModel GetInventoryGroupModelById(int inventoryGroupId);

        InventoryGroup GetGroupByName(string name);

        InventoryGroupStatus GetInventoryGroupStatus(int groupId);

        IEnumerable<ProductStockAdjustmentReportModel> GetProductStockAdjustments(DateTime startDate,DateTime endDate);

        /// <summary>
        /// Products are chosen by a list of attribute models, not by ids.
        /// </summary>
        IList<InventoryGroupAddModel> GetInventoryProducts(IList<IAttributeModel> attributeModels);

        InventoryGroup GetInventoryGroupById(int groupId);

        List<InventoryGroup> GetAllInventoryGroups();

        IList<InventoryGroupFilterModel> GetInventoryGroupFilters(int inventoryGroupId);

        /// <summary>
        /// Takes an inventory group product id, not a product id.
        /// </summary>
        void UpdateOrCreateProductCount(long inventoryGroupProductId, int count);

        void RemoveCurrentMachineProductCount(long inventoryGroupProductId);

        void UpdateZeroCounts(int inventoryGroupId);

        /// <summary>
        /// Returns IQueryable, so the query runs only when the caller enumerates it, and the data
        /// source behind it must still be usable at that point.
        /// </summary>
        IQueryable<InventoryGroupProduct> GetInventoryGroupProductsWithValidCount(int inventoryGroupId);

        List<string> GetStockDiscrepancyReasonProducts();

        void MarkInventoryGroupAsComplete(int groupId);

        /// <summary>
        /// The rows, the group id and the isAmend flag are passed together in one call.
        /// </summary>
        void SavePhysicalCounts(List<InventoryCountModel> excelData, int groupId, bool isAmend);

        void DeleteGroup(int groupId);

        /// <summary>
        /// Lets a caller check a group's deleted state by the same id passed to DeleteGroup.
        /// </summary>
        bool IsGroupDeleted(int groupId);

        void DeletePartiallyCountedItems(int groupId);
    }
}
