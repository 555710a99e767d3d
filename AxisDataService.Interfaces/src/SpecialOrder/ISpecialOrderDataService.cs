using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.DataModels;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.SpecialOrder
{
    /// <summary>
    /// Data service contract of SpecialOrderDataService: SO details/customers linked to PO details.
    /// </summary>
    public interface ISpecialOrderDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Gets the work order special order details by purchase order id.
        /// </summary>
        /// <param name="purchaseOrderDetail">The purchaseOrderDetail.</param>
        /// <returns>
        /// special order details
        /// </returns>
        ICollection<SpecialOrderDetail> GetSpecialOrderDetailByPurchaseOrderDetail(PurchaseOrderDetail purchaseOrderDetail);

        /// <summary>
        /// Gets the special order details to link purchase order.
        /// </summary>
        /// <param name="purchaseOrderDetailId">The purchase order detail id.</param>
        /// <returns>special order detail</returns>
        List<SpecialOrderDetail> GetSpecialOrderDetailToLinkPurchaseOrder(long purchaseOrderDetailId);

        /// <summary>
        /// Gets the first special order detail that needs linking by upc.
        /// </summary>
        /// <param name="upc">The upc.</param>
        /// <returns>special order detail details</returns>
        SpecialOrderDetail GetSpecialOrderDetailToLinkPurchaseOrder(string upc);

        /// <summary>
        /// Gets the special order customer by purchase order detail id.
        /// </summary>
        /// <param name="purchaseOrderDetailId">The purchase order detail id.</param>
        /// <returns>Customer name</returns>
        CustomerModel GetSpecialOrderCustomerByPurchaseOrderDetailId(long purchaseOrderDetailId);

        /// <summary>
        /// Gets the all special order customers by purchase order detail id.
        /// </summary>
        /// <param name="purchaseOrderDetailId">The purchase order detail id.</param>
        /// <returns>customer list</returns>
        ICollection<CustomerModel> GetAllSpecialOrderCustomersByPurchaseOrderDetailId(long purchaseOrderDetailId);

        /// <summary>
        /// The store's open special orders placed in [startDate, endDate], with their lines,
        /// totals, payments and balance; only those with a balance left when showOutstandingOnly.
        /// </summary>
        IEnumerable<SpecialOrderReportModel> GetOpenSpecialOrdersByDateRange(DateTime startDate, DateTime endDate, bool showOutstandingOnly);
    }
}
