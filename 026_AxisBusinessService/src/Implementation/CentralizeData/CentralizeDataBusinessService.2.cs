#if !NOT_LFMD
using System.Collections.Generic;
using System.Linq;
using AxisBusinessService.ThirdPartyDataExport.CentralizeData;
using AxisConstantLibrary.Enums;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Implementation.CentralizeData
{
    /// <summary>
    /// The items a layaway, special order or work order payment hands over. An order's items count
    /// as sold on the final payment of the completed order only; any other payment gives none.
    /// </summary>
    public partial class CentralizeDataBusinessService
    {
        private static IList<CentralDetailInfo> GetLayawayDetails(TALLARIOEntities context, int layawayPaymentId)
        {
            var payment = GetPaymentOfCompletedLayaway(context, layawayPaymentId);
            if (payment == null || !IsLayawayPaymentFinalOfSalesTransaction(context, payment))
                return new List<CentralDetailInfo>();

            return payment.Layaway.LayawayDetails
                .Where(ld => ld.Active && ld.Voided != true && ld.Product != null)
                .Select(ld => new CentralDetailInfo
                {
                    Upc = ld.Product.ProductUPC,
                    ProductId = ld.Product.ProductID,
                    Qoh = ld.Product.PhysicalQoH,
                    PriceCharged = ld.PriceCharged,
                    RegularPrice = ld.RegularPrice,
                    Cogs = ld.CostOfGoodsSold,
                    LayawayDetailId = ld.LayawayDetailID,
                    ProductKitId = ld.Product.IsProductKit ? ld.Product.ProductID : 0,
                    IsCase = ld.Product.IsCase,
                    OrderType = eComOrderTypeEnum.Layaway,
                    TranType = (int)eComTransactionTypeEnum.StorePurchase
                })
                .ToList();
        }

        private static IList<CentralDetailInfo> GetSpecialOrderDetails(TALLARIOEntities context, int specialOrderPaymentId)
        {
            var payment = GetPaymentOfCompletedSpecialOrder(context, specialOrderPaymentId);
            if (payment == null || !IsSpecialOrderPaymentFinalOfSalesTransaction(context, payment))
                return new List<CentralDetailInfo>();

            return payment.SpecialOrder.SpecialOrderDetails
                .Where(sod => sod.Active && sod.Voided != true && sod.Product != null)
                .Select(sod => new CentralDetailInfo
                {
                    Upc = sod.Product.ProductUPC,
                    ProductId = sod.Product.ProductID,
                    Qoh = sod.Product.PhysicalQoH,
                    PriceCharged = sod.RegularPrice,
                    RegularPrice = sod.RegularPrice,
                    Cogs = sod.CostOfGoodsSold,
                    ProductKitId = sod.Product.IsProductKit ? sod.Product.ProductID : 0,
                    IsCase = sod.Product.IsCase,
                    OrderType = eComOrderTypeEnum.SpecialOrder,
                    TranType = (int)eComTransactionTypeEnum.StorePurchase
                })
                .ToList();
        }

        private static IList<CentralDetailInfo> GetWorkOrderDetails(TALLARIOEntities context, int workOrderPaymentId)
        {
            var payment = GetPaymentOfCompletedWorkOrder(context, workOrderPaymentId);
            if (payment == null || !IsWorkOrderPaymentFinalOfSalesTransaction(context, payment))
                return new List<CentralDetailInfo>();

            return payment.WorkOrder.WorkOrderDetails
                .Where(wod => wod.Active && wod.Product != null)
                .Select(wod => new CentralDetailInfo
                {
                    Upc = wod.Product.ProductUPC,
                    ProductId = wod.Product.ProductID,
                    Qoh = wod.Product.PhysicalQoH,
                    Quantity = wod.Quantity,
                    PriceCharged = wod.RegularPrice,
                    RegularPrice = wod.RegularPrice,
                    Cogs = wod.COGSAmount,
                    WorkOrderDetailId = wod.WorkOrderDetailID,
                    ProductKitId = wod.Product.IsProductKit ? wod.Product.ProductID : 0,
                    IsCase = wod.Product.IsCase,
                    OrderType = eComOrderTypeEnum.WorkOrder,
                    TranType = (int)eComTransactionTypeEnum.StorePurchase
                })
                .ToList();
        }
    }
}
#endif
