using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.ReturnedItemServices
{
    /// <summary>
    /// Data service contract of VendorReturnDataService: vendor returns (no credit memo).
    /// </summary>
    public interface IVendorReturnDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// The date filter applies only when both bounds are given. The range is widened to cover
        /// the whole first and last day. Otherwise every active return for the vendor comes back.
        /// </summary>
        List<VendorReturn> GetVendorReturns(long vendorId, DateTime? startDate, DateTime? endDate);

        /// <summary>
        /// Used to get the VendorReturs that still need have creditMemos associated to them
        /// </summary>
        List<VendorReturn> GetVendorReturnsNotAssignedCreditMemoms(long vendorId);
    }
}
