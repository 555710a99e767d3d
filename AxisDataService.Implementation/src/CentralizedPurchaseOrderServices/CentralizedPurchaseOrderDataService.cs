/*
 * Reads centralized purchase orders, their details and detail distributions, and soft-deletes
 * orders and details by clearing Active. Reads return deferred IQueryable queries. The order list
 * is scoped to the current company and store and split by whether SubmitDate is set. Deleting an
 * order first deactivates each of its details through the private overload, which does not save. A
 * single SaveChanges then commits the details and the order together.
 */
using System.ComponentModel.Composition;
using VALSAVEX.Common.Infrastructure.Resources;
using System.Data.Entity;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.CentralizedPurchaseOrderServices;

namespace AxisDataService.Implementation.CentralizedPurchaseOrderServices
{
    [Export(typeof(ICentralizedPurchaseOrderDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CentralizedPurchaseOrderDataService : DataServiceBase, ICentralizedPurchaseOrderDataService
    {
        #region ICentralizedPurchaseOrderDataService Methods

        public IQueryable<CentralizedPurchaseOrder> GetCentralizedPurchaseOrders(bool isHistory)
        {
            var centralizedPurchaseOrderQuery = DataAccessService.All<CentralizedPurchaseOrder>().Where(cpo => cpo.CompanyID == CompanyId && cpo.StoreID == StoreId && cpo.Active);
            // isHistory true keeps submitted orders (SubmitDate has a value). False keeps orders
            // not yet submitted.
            centralizedPurchaseOrderQuery = isHistory ? centralizedPurchaseOrderQuery.Where(sd => sd.SubmitDate.HasValue) : centralizedPurchaseOrderQuery.Where(sd => !sd.SubmitDate.HasValue);

            return centralizedPurchaseOrderQuery;
        }

        public IQueryable<CentralizedPurchaseOrderDetail> GetCentralizedPurchaseOrderDetails(long parentCentralizedPurchaseOrderId)
        {
            // Filters only by parent id and Active, with no company or store condition.
            return DataAccessService.All<CentralizedPurchaseOrderDetail>().Where(cpod => cpod.Active && cpod.CentralizedPurchaseOrderID == parentCentralizedPurchaseOrderId);
        }

        public IQueryable<CentralizedPurchaseOrderDetailDistribution> GetCentralizedPurchaseOrderDetailDistributions(long parentCentralizedPurchaseOrderDetailId)
        {
            return DataAccessService.All<CentralizedPurchaseOrderDetailDistribution>().Where(cpodd => cpodd.Active && cpodd.CentralizedPurchaseOrderDetailID == parentCentralizedPurchaseOrderDetailId);
        }

        public void DeleteCentralizedPurchaseOrder(long centralizedPurchaseOrderId)
        {
            var centralizedPurchaseOrder = DataAccessService.GetById<CentralizedPurchaseOrder>(centralizedPurchaseOrderId);
            // ToList takes a snapshot of the navigation collection before the loop. Every detail
            // is passed, including ones already inactive.
            centralizedPurchaseOrder.CentralizedPurchaseOrderDetails.ToList().ForEach(DeleteCentralizedPurchaseOrderDetail);

            HelperFunctions.SetCommonFields(centralizedPurchaseOrder);
            centralizedPurchaseOrder.Active = false;
            DataAccessService.SaveChanges();
        }

        /// <summary>
        /// Marks the detail inactive in memory only, so the caller must call SaveChanges.
        /// </summary>
        private void DeleteCentralizedPurchaseOrderDetail(CentralizedPurchaseOrderDetail centralizedPurchaseOrderDetail)
        {
            HelperFunctions.SetCommonFields(centralizedPurchaseOrderDetail);
            centralizedPurchaseOrderDetail.Active = false;
        }

        public void DeleteCentralizedPurchaseOrderDetail(long centralizedPurchaseOrderDetailID)
        {
            var centralizedPurchaseOrderDetail = DataAccessService.GetById<CentralizedPurchaseOrderDetail>(centralizedPurchaseOrderDetailID);
            // An unknown id is ignored silently and nothing is saved.
            if (centralizedPurchaseOrderDetail != null)
            {
                DeleteCentralizedPurchaseOrderDetail(centralizedPurchaseOrderDetail);
                DataAccessService.SaveChanges();
            }
        }

        #endregion
    }
}
