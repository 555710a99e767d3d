/*
 * Exposes inventory group product queries and updates by passing each call unchanged to the
 * injected data service, with no validation, caching or state of its own. MEF exports it as
 * IInventoryGroupProductService. Each instance holds only the data service handed to its
 * constructor, so behaviour for missing IDs, null UPCs or empty groups is whatever the data
 * service does.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AxisBusinessService.Interfaces.InventoryManagement;
using AxisDataService.Interfaces.InventoryManagement;
using AxisBusinessService.Model.InventoryManagement;
using AxisBusinessService.InventoryManagement.Model;
using System.ComponentModel.Composition;


namespace AxisBusinessService.Implementation.InventoryManagement
{
    /// <summary>
    /// NonShared creation gives every import its own instance. The only field is set once in the
    /// constructor, so separate instances do not affect each other.
    /// </summary>
    [Export(typeof(IInventoryGroupProductService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class InventoryGroupProductService : IInventoryGroupProductService
    {
        private readonly IInventoryGroupProductDataService _dataService;

        [ImportingConstructor]
        public InventoryGroupProductService(IInventoryGroupProductDataService dataService)
        {
            _dataService = dataService;
        }

        public int GetProductTotalCount(long inventoryGroupProductId)
        {
            return _dataService.GetProductTotalCount(inventoryGroupProductId);
        }

        public bool AnyCountEnteredForProduct(long inventoryGroupProductId)
        {
            return _dataService.AnyProductCountEntered(inventoryGroupProductId);
        }

        public ObservableCollection<InventoryCountModel> GetInventoryCountData(int groupId)
        {
            return _dataService.GetInventoryCountData(groupId);
        }

        public IEnumerable<InventoryGroupProductTotalCount> GetGroupProductTotalCounts(int groupId)
        {
            return _dataService.GetGroupProductTotalCounts(groupId);
        }

        public void UpdateLossGainReason(long inventoryGroupProductId, string lossGainReason)
        {
            _dataService.UpdateLossGainReason(inventoryGroupProductId, lossGainReason);
        }

        public void DeleteInventoryGroupProduct(long inventoryGroupProductId)
        {
            _dataService.DeleteInventoryGroupProduct(inventoryGroupProductId);
        }

        /// <summary>
        /// The UPC is passed through as given, without trimming or normalising.
        /// </summary>
        public bool IsProductUPCInActiveProductGroup(string productUpc)
        {
            return _dataService.IsProductUPCInActiveProductGroup(productUpc);
        }

        /// <summary>
        /// The UPC and group ID go straight to the data service; no existence check on the group
        /// happens here.
        /// </summary>
        public bool IsUPCInInventoryGroup(string upc, int inventoryGroupId)
        {
            return _dataService.IsUPCInInventoryGroup(upc, inventoryGroupId);
        }
    }
}
