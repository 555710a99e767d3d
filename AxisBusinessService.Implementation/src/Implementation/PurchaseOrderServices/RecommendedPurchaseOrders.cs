/*
 * Holds the purchase orders built from recommendations and finds an existing order by vendor and
 * order type, so that recommendations for the same pair share one order.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.Model.ProductServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Axis.Shared.Common.Enums;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    public class RecommendedPurchaseOrders
    {
        /// <summary>
        /// PurchaseOrders returns this collection itself, so adds made through it or through
        /// AddPurchaseOrder are seen by every later lookup; the setter replaces it entirely.
        /// </summary>
        private ICollection<PurchaseOrder> _purchaseOrders = new Collection<PurchaseOrder>();
        public ICollection<PurchaseOrder> AutoOrders
        {
            // Builds a fresh filtered list on each read, so adding to it does not change
            // PurchaseOrders. The orders made from recommendations are Generic, or AXIS_TEST for
            // test recommendations.
            get { return _purchaseOrders.Where(po => po.POType == (short)PurchaseOrderType.Generic || po.POType == (short)PurchaseOrderType.AXIS_TEST).ToList(); }
        }

        public ICollection<PurchaseOrder> PurchaseOrders
        {
            get { return _purchaseOrders; }
            set { _purchaseOrders = value; }
        }

        /// <summary>
        /// Kept separately from the orders; nothing in this class adds to it.
        /// </summary>
        private ICollection<PurchaseOrderDetail> _additionalRecommendedProducts = new Collection<PurchaseOrderDetail>();

        public ICollection<PurchaseOrderDetail> AdditionalRecommendedProducts
        {
            get { return _additionalRecommendedProducts; }
            set { _additionalRecommendedProducts = value; }
        }

        public void AddPurchaseOrder(PurchaseOrder purchaseOrder)
        {
            PurchaseOrders.Add(purchaseOrder);
        }

        public PurchaseOrder GetPurchaseOrderByVendorAndType(int vendorID, PurchaseOrderType purchaseOrderType)
        {
            // Returns the first order whose vendor and type both match, or null when there is
            // none, which is the case where the recommendation service creates a new order.
            return PurchaseOrders.FirstOrDefault(po => po.VendorID == vendorID && po.POType == (short)purchaseOrderType);
        }

        public PurchaseOrder GetPurchaseOrderByRecommendation(ReplenishmentRecommendation recommendation)
        {
            int vendorId = recommendation.VendorID;
            //Find out what purchase order type we should use
            PurchaseOrderType purchaseOrderType = PurchaseOrderTypeConversion.GetPurchaseOrderTypeFromRecommendationType(recommendation.RecommendationType);
            // Uses the same type conversion that sets POType on newly created orders, so the
            // lookup key matches the stored type.
            return GetPurchaseOrderByVendorAndType(vendorId, purchaseOrderType);
        }
    }
}
