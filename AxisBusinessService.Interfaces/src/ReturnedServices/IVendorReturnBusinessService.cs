/*
 * Reads and deletes vendor returns. Returns can be listed for a vendor within optional date
 * bounds, fetched by vendor invoice, or listed when their credit memos are not assigned.
 */
using System;
using System.Collections.Generic;
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Interfaces.ReturnedServices
{
    /// <summary>
    /// Vendor returns.
    /// </summary>
    public interface IVendorReturnBusinessService
    {
        /// <summary>
        /// Both date bounds are nullable, so either one may be left open.
        /// </summary>
        List<VendorReturnModel> GetVendorReturns(long vendorId, DateTime? startDate, DateTime? endDate);

        VendorReturnModel GetVendorReturnByVendorInvoiceId(long vendorInvoiceId);

        List<long> DeleteVendorReturn(long vendorReturnId);

        /// <summary>
        /// Takes the vendor id as a long, as GetVendorReturns does.
        /// </summary>
        List<VendorReturnModel> GetVendorReturnsCreditMemomsNotAssigned(long vendorId);
    }
}
