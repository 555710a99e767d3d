/*
 * Reads purchase order detail lines and totals their received cost.
 * GetInvoiceAmountFromPurchaseOrderDetails builds on GetPurchaseOrderDetailsByPurchaseOrderId, so
 * it sums only active lines. None of these queries filter on StoreId or CompanyId.
 */
using System.Collections.Generic;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisDataService.Interfaces.PurchaseOrderServices;
using System.ComponentModel.Composition;
using System.Data.Entity;
using AxisConstantLibrary;
using AxisExceptionTypes;
namespace AxisDataService.Implementation.PurchaseOrderServices
{
    [Export(typeof(IPurchaseOrderDetailDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PurchaseOrderDetailDataService : DataServiceBase, IPurchaseOrderDetailDataService
    {
        public List<PurchaseOrderDetail> GetPurchaseOrderDetailsByPurchaseOrderId(long purchaseOrderId)
        {
            return DataAccessService.All<PurchaseOrderDetail>()
                                    .Where(pod => pod.PurchaseOrderID == purchaseOrderId && pod.Active)
                                    .ToList();
        }

        public decimal GetInvoiceAmountFromPurchaseOrderDetails(long purchaseOrderId)
        {
            return GetPurchaseOrderDetailsByPurchaseOrderId(purchaseOrderId)
                   .Select(x => (x.QtyReceived ?? 0) * (x.EstimatedCost ?? 0))
                   .DefaultIfEmpty(0)
                   .Sum();
        }

        public long GetProductIDFromPODetail(long purchaseOrderDetailID)
        {
            // First throws InvalidOperationException when no detail has this id. Inactive details
            // also match.
            return DataAccessService.All<PurchaseOrderDetail>().Where(a => a.PurchaseOrderDetailID == purchaseOrderDetailID).Select(a => a.ProductID).First();
        }

        public PurchaseOrderDetail GetDetailAndPurchasedOrderById(long purchaseOrderDetailId)
        {
            // Include loads the parent PurchaseOrder in the same query. First throws when the id
            // is not found.
            return DataAccessService.All<PurchaseOrderDetail>()
                .Include(p => p.PurchaseOrder)
                .First(p => p.PurchaseOrderDetailID == purchaseOrderDetailId);
        }
    }
}
