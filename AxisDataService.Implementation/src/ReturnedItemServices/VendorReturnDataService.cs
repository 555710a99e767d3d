/*
 * Reads one vendor's active returns as untracked entities through the DataAccessService inherited
 * from DataServiceBase. Each method composes a single query and materializes it with ToList, so
 * the returned lists do not depend on a live query.
 */
using TALLARIO.DataLayer;
using PurchaseOrderType = Axis.Shared.Common.Enums.PurchaseOrderType;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisDataService.Interfaces.ReturnedItemServices;
using Axis.Shared.Common.Helpers;

namespace AxisDataService.Implementation.ReturnedItemServices
{
    [Export(typeof(IVendorReturnDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class VendorReturnDataService : DataServiceBase, IVendorReturnDataService
    {
        public List<VendorReturn> GetVendorReturns(long vendorId, DateTime? startDate, DateTime? endDate)
        {
            var query = DataAccessService.NoTracking<VendorReturn>()
                .Where(x => x.VendorID == vendorId && x.Active);

            // The date filter applies only when both bounds are given. If either one is null,
            // every active return of the vendor is returned regardless of date. Both bounds pass
            // through BeginningOfDay and EndOfDay and are then compared inclusively.
            if (startDate.HasValue && endDate.HasValue)
            {
                startDate = startDate.Value.BeginningOfDay();
                endDate = endDate.Value.EndOfDay();

                query = query.Where(x => x.ReturnDate >= startDate && x.ReturnDate <= endDate);
            }

            return query.ToList();
        }

        /// <summary>
        /// Used to get the VendorReturs that still need have creditMemos associated to them
        /// </summary>
        public List<VendorReturn> GetVendorReturnsNotAssignedCreditMemoms(long vendorId)
        {
            // A return qualifies when its ReturnsSystemPo has the Return PO type and no detail of
            // that PO is active with an active InvoicedItem. A PO with no details at all also
            // qualifies, because Any over an empty set is false.
            return DataAccessService.NoTracking<VendorReturn>()
                .Where(x=> x.VendorID == vendorId && x.Active && x.ReturnsSystemPo.POType == (int)PurchaseOrderType.Return)
                .Where(n=> !n.ReturnsSystemPo.PurchaseOrderDetails.Any(pod=> pod.Active && pod.InvoicedItem.Active))
                .ToList();
        }
    }
}
