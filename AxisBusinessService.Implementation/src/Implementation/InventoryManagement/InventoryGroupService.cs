/*
 * Manages stock-taking inventory groups. Most methods forward straight to the inventory group or
 * group product data services, while CreateGroup and DeleteGroup add business rules inside a data
 * access handle. CreateGroup stores its request and a fresh response in instance fields, then runs
 * the name check, the active-product check and the insert in that order, with each helper reading
 * and writing those fields. A new group and its filters are saved first, and its products are then
 * bulk inserted against the new group ID. DeleteGroup either completes the group or deletes it,
 * depending on whether counts were submitted.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.InventoryManagement.Model;
using AxisBusinessService.Interfaces.InventoryManagement;
using AxisBusinessService.Model.InventoryManagement;
using AxisBaseBusinessService.Implementation;
using AxisCommonModel.Interfaces;
using AxisDataService.Interfaces.InventoryManagement;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace AxisBusinessService.Implementation.InventoryManagement
{
    [Export(typeof(IInventoryGroupService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class InventoryGroupService : BusinessServiceBase, IInventoryGroupService
    {
        /// <summary>
        /// Negative attribute IDs mark the three built-in filter kinds, and any other value is
        /// treated as a custom attribute with a descriptor. The switch in CreateGroupInternal
        /// relies on incoming filters using these same values.
        /// </summary>
        private const int DepartmentAttributeId = -3;
        private const int ItemTypeAttributeId = -2;
        private const int ManufacturerAttributeId = -1;

        private readonly IInventoryGroupDataService _inventoryGroupDataService;
        private readonly IInventoryGroupProductDataService _groupProductDataService;
        /// <summary>
        /// Per-call state for CreateGroup. It is set at the start of that method and read by
        /// CreateGroupInternal, IsGroupAlreadyCreated() and IsFilteredProductExistsInActiveGroup,
        /// so those protected helpers only work after CreateGroup has assigned it.
        /// </summary>
        private CreateInventoryGroupRequest _request;
        private CreateInventoryGroupResponse _response;

        [ImportingConstructor]
        public InventoryGroupService(IInventoryGroupDataService inventoryGroupDataSvc,
                               IInventoryGroupProductDataService groupProductDataService)
        {
            _inventoryGroupDataService = inventoryGroupDataSvc;
            _groupProductDataService = groupProductDataService;
        }

        public IEnumerable<InventoryGroupModel> GetInventoryGroups()
        {
            return _inventoryGroupDataService.GetInventoryGroups();
        }

        public InventoryGroupModel GetInventoryGroupModelById(int inventoryGroupId)
        {
            return _inventoryGroupDataService.GetInventoryGroupModelById(inventoryGroupId);
        }

        public IList<InventoryGroupFilterModel> GetInventoryGroupFilters(int inventoryGroupId)
        {
            return _inventoryGroupDataService.GetInventoryGroupFilters(inventoryGroupId);
        }

        public IEnumerable<ProductStockAdjustmentReportModel> GetProductStockAdjustments(DateTime startDate, DateTime endDate)
        {
            return _inventoryGroupDataService.GetProductStockAdjustments(startDate, endDate);
        }

        public IList<InventoryGroupAddModel> GetInventoryProducts(IList<IAttributeModel> attributeModels)
        {
            return _inventoryGroupDataService.GetInventoryProducts(attributeModels);
        }

        public List<string> GetStockDiscrepancyReasonProducts()
        {
            return _inventoryGroupDataService.GetStockDiscrepancyReasonProducts();
        }

        public void MarkInventoryGroupAsComplete(int groupId)
        {
            _inventoryGroupDataService.MarkInventoryGroupAsComplete(groupId);
        }

        public bool IsGroupAvailableForStockTaking(int groupId)
        {
            // A group counts as available whenever it is not deleted. No other state, such as
            // completion, is checked here.
            return !_inventoryGroupDataService.IsGroupDeleted(groupId);
        }

        public void UpdateOrCreateProductCount(long inventoryGroupProductId, int count)
        {
            _inventoryGroupDataService.UpdateOrCreateProductCount(inventoryGroupProductId, count);
        }

        public void UpdateZeroCounts(int groupId)
        {
            _inventoryGroupDataService.UpdateZeroCounts(groupId);
        }

        public CreateInventoryGroupResponse CreateGroup(CreateInventoryGroupRequest request)
        {
            _request = request;
            _response = new CreateInventoryGroupResponse();

            // Both checks and the insert run inside one data access handle, which is disposed on
            // every return path, including the two early failure returns.
            using (ServiceDataAccessHandle)
            {
                // A name clash returns at once with GroupNameAlreadyExists, so the active-product
                // check is never reached and IsGroupCreated is not set.
                if (IsGroupAlreadyCreated())
                {
                    _response.FailureReason = CreateInventoryGroupResponse.CreateInventoryGroupFailReason.GroupNameAlreadyExists;
                    return _response;
                }

                // The helper has already filled FailureReason and the conflicting product details,
                // so the response is returned as it is.
                if (IsFilteredProductExistsInActiveGroup())
                {
                    return _response;
                }

                var newInventoryGroup = CreateGroupInternal();
                SaveChanges();

                _response.IsGroupCreated = true;
                // The ID is read from the entity, which was already saved inside
                // CreateGroupInternal.
                _response.InventoryGroupId = newInventoryGroup.InventoryGroupID;

                return _response;
            }
        }

        protected InventoryGroup CreateGroupInternal()
        {
            var dbGroup = new InventoryGroup
            {
                GroupName = _request.GroupName,
                CompanyStoreId = ApplicationSettingsHelper.GetStoreId()
        };

            foreach (var filter in _request.Filters)
            {
                var groupFilter = new InventoryGroupFilter();

                // A null AttributeId becomes 0 and falls to the default branch. Example:
                // AttributeId -3 copies only DepartmentId, while AttributeId 12 copies 12 and its
                // DescriptorId and leaves department, item and manufacturer unset.
                switch (filter.AttributeId.GetValueOrDefault())
                {
                    case DepartmentAttributeId:
                        groupFilter.DepartmentID = filter.DepartmentId;
                        break;
                    case ItemTypeAttributeId:
                        groupFilter.ItemID = filter.ItemId;
                        break;
                    case ManufacturerAttributeId:
                        groupFilter.ManufacturerID = filter.ManufacturerId;
                        break;
                    default:
                        groupFilter.AttributeID = filter.AttributeId;
                        groupFilter.DescriptorID = filter.DescriptorId;
                        break;
                }

                DataServiceUnitOfWork.DataAccessService.SetCreateAuditFields(groupFilter);
                dbGroup.InventoryGroupFilters.Add(groupFilter);
            }

            // Audit fields are set on each filter and then on the group before Add, so the whole
            // graph carries them when inserted.
            DataServiceUnitOfWork.DataAccessService.SetCreateAuditFields(dbGroup);
            DataServiceUnitOfWork.DataAccessService.Add(dbGroup);
            // This save comes before the products are built because each InventoryGroupProduct
            // copies group.InventoryGroupID to reference the new group.
            SaveChanges();
            
            AddProductsIntoInventoryGroup(dbGroup);

            return dbGroup;
        }

        private void AddProductsIntoInventoryGroup(InventoryGroup group)
        {
            // One product row is built per ID in ProductIDList, in list order. Duplicate IDs in
            // the list give duplicate rows, and an empty list hands an empty collection to
            // BulkInsert.
            var groupProducts = _request.ProductIDList.Select(productId => CreateInventoryGroupProduct(productId, group)).ToList();
            DataServiceUnitOfWork.DataAccessService.BulkInsert(groupProducts);
        }

        private InventoryGroupProduct CreateInventoryGroupProduct(long productId, InventoryGroup group)
        {
            return new InventoryGroupProduct
            {
                InventoryGroupID = @group.InventoryGroupID,
                ProductID = productId
            };
        }

        protected bool IsGroupAlreadyCreated()
        {
            return _inventoryGroupDataService.GetGroupByName(_request.GroupName) != null;
        }

        public bool IsGroupAlreadyCreated(string groupName)
        {
            return _inventoryGroupDataService.GetGroupByName(groupName) != null;
        } 

        protected bool IsFilteredProductExistsInActiveGroup()
        {
            var activeProductIds = _groupProductDataService.GetActiveStockTakingProductIds();
            // Intersect removes duplicates, so each clashing product ID appears once. Example:
            // request IDs 5, 8, 8 against active IDs 8, 9 give just 8, which fails the request.
            var existinProductIds = _request.ProductIDList.Intersect(activeProductIds).ToList();

            if (existinProductIds.Any())
            {
                _response.FailureReason = CreateInventoryGroupResponse.CreateInventoryGroupFailReason.ProductAlreadyExistsInActiveProduct;
                _response.ProductsActiveInDifferentGroup = _groupProductDataService.GetProductInformationByIDs(existinProductIds);
                return true;
            } 
            return false;
        }

        public DeleteInventoryGroupResponse DeleteGroup(int groupId)
        {
            using (ServiceDataAccessHandle)
            {
                // Once counts have been submitted the group is kept. Partially counted items are
                // removed and the group is marked complete instead of being deleted.
                if (_groupProductDataService.AnyProductCountSubmitted(groupId))
                {
                    _inventoryGroupDataService.DeletePartiallyCountedItems(groupId);
                    MarkInventoryGroupAsComplete(groupId);
                }
                else
                {
                    _inventoryGroupDataService.DeleteGroup(groupId);
                }

                // IsDeleted is true on both branches, so failures surface only as exceptions from
                // the data services.
                return new DeleteInventoryGroupResponse { IsDeleted = true };
            }
        }

        public void SaveImportCounts(List<InventoryCountModel> excelData, int groupId, bool isAmend)
        {
            _inventoryGroupDataService.SavePhysicalCounts(excelData, groupId, isAmend);
        }

        public void SaveStockTakingData(int inventoryGroupId)
        {
            _inventoryGroupDataService.GetInventoryGroupProductsWithValidCount(inventoryGroupId);
        }
    }
}
