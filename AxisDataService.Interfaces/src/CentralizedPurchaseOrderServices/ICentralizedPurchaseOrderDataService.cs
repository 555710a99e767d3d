/*
 * Reads and deletes centralized purchase orders at three levels: the orders, the details of one
 * order found by its id, and the distributions of one detail found by its id.
 */
using System.Linq;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.CentralizedPurchaseOrderServices
{
    /// <summary>
    /// Data service contract of CentralizedPurchaseOrderDataService: HQ centralized POs/details/distributions, deletes.
    /// </summary>
    public interface ICentralizedPurchaseOrderDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// isHistory picks which set of orders is queried. The result is an IQueryable, so callers
        /// can still add filters or paging before the query runs.
        /// </summary>
        IQueryable<CentralizedPurchaseOrder> GetCentralizedPurchaseOrders(bool isHistory);

        IQueryable<CentralizedPurchaseOrderDetail> GetCentralizedPurchaseOrderDetails(long parentCentralizedPurchaseOrderId);

        IQueryable<CentralizedPurchaseOrderDetailDistribution> GetCentralizedPurchaseOrderDetailDistributions(long parentCentralizedPurchaseOrderDetailId);

        void DeleteCentralizedPurchaseOrder(long centralizedPurchaseOrderId);

        void DeleteCentralizedPurchaseOrderDetail(long centralizedPurchaseOrderDetailID);
    }
}
