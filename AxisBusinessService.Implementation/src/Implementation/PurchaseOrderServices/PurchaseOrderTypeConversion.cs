/*
 * Maps a replenishment recommendation type to a purchase order type: AXIS_TEST stays AXIS_TEST and
 * every other type becomes Generic.
 */
using Axis.Shared.Common.Enums;
using AxisBusinessService.Model.ProductServices;
using System;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    public static class PurchaseOrderTypeConversion
    {
        public static PurchaseOrderType GetPurchaseOrderTypeFromRecommendationType(ReplenishmentRecommendationType recommendationType)
        {
            if (recommendationType.Equals(ReplenishmentRecommendationType.AXIS_TEST))
                return PurchaseOrderType.AXIS_TEST;
            return PurchaseOrderType.Generic;
        }
        /// <summary>
        /// Gives the same result as the method above, so a detail built from a recommendation
        /// carries the type of the order it joins.
        /// </summary>
        public static PurchaseOrderType GetPurchaseOrderDetailTypeFromRecommendationType(ReplenishmentRecommendationType recommendationType)
        {
            if (recommendationType.Equals(ReplenishmentRecommendationType.AXIS_TEST))
                return PurchaseOrderType.AXIS_TEST;
            return PurchaseOrderType.Generic;
        }
    }
}
