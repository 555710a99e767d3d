/*
 * Fills in ProductID on import detail rows by matching their UPCs against the current store's
 * products, which are read without change tracking.
 */
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Model.PurchaseOrderModel;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    [Export(typeof(IPurchaseOrderImportingBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PurchaseOrderImportingBusinessService : BusinessServiceBase, IPurchaseOrderImportingBusinessService
    {
        private List<CreatePurchaseOrderDetailInfo> _details;

        public void AddProductIdsToCreatePODetailInfo(List<CreatePurchaseOrderDetailInfo> details)
        {
            _details = details;
            IEnumerable<string> upcs = details.Select(d => d.UPC);
            int storeID = ApplicationSettingsHelper.GetStoreId();
            DataServiceUnitOfWork.DataAccessService.NoTracking<Product>()
                .Where(p => upcs.Contains(p.ProductUPC) && (p.StoreID == storeID)).ToList().ForEach(setId);
        }

        /// <summary>
        /// Each matched product sets the ID only on the first row with its UPC, so a later row with
        /// the same UPC keeps its ProductID, and rows with no matching product are left unchanged.
        /// </summary>
        private void setId(Product p)
        {
            _details.First(d => d.UPC == p.ProductUPC).ProductID = p.ProductID;
        }
    }
}
