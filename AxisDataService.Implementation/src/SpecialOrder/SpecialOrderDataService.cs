namespace AxisDataService.Implementation.SpecialOrder
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Data.Entity;
    using System.Linq;

    using TALLARIO.DataLayer;

    using AxisBaseDataService.Implementation;

    using AxisBusinessService.Model.DataModels;

    using AxisDataService.Interfaces.SpecialOrder;

    using LinqKit;

    /// <summary>
    /// Special Order Data service. used to link special orders '3rd: Create PO'
    /// </summary>
    [Export(typeof(ISpecialOrderDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SpecialOrderDataService : DataServiceBase, ISpecialOrderDataService
    {
        /// <summary>
        /// Gets the work order special order details by purchase order id.
        /// </summary>
        /// <param name="purchaseOrderDetail">The purchaseOrderDetail.</param>
        /// <returns>
        /// special order details
        /// </returns>
        ICollection<SpecialOrderDetail> ISpecialOrderDataService.GetSpecialOrderDetailByPurchaseOrderDetail(PurchaseOrderDetail purchaseOrderDetail)
        {
            // No Active, company or store filter is applied; every special-order line tied to this
            // purchase order line is returned.
            return
                this.DataAccessService.All<SpecialOrderDetail>()
                    .Where(s => s.PurchaseOrderDetailID == purchaseOrderDetail.PurchaseOrderDetailID)
                    .ToList();
        }

        /// <summary>
        /// Gets the special order details to link purchase order.
        /// </summary>
        /// <param name="purchaseOrderDetailId">The purchase order detail id.</param>
        /// <returns>special order detail</returns>
        public List<SpecialOrderDetail> GetSpecialOrderDetailToLinkPurchaseOrder(long purchaseOrderDetailId)
        {
            var dataAccessService = this.DataAccessService;
            // The shared linking query supplies the company and store scope; this only narrows it
            // to lines already linked to the given purchase order line.
            return
                Queries.LinkingSpecialOrderQuery.Invoke(dataAccessService, this.CompanyId, this.StoreId)
                    .Where(sodet => sodet.PurchaseOrderDetailID == purchaseOrderDetailId)
                    .ToList();
        }

        /// <summary>
        /// Gets the first special order detail that needs linking by upc.
        /// </summary>
        /// <param name="upc">The upc.</param>
        /// <returns>special order detail details</returns>
        public SpecialOrderDetail GetSpecialOrderDetailToLinkPurchaseOrder(string upc)
        {
            var dataAccessService = this.DataAccessService;
            // Returns the first unlinked line with a matching UPC, so repeated calls link open
            // special orders one at a time; null when none is waiting.
            return
                Queries.LinkingSpecialOrderQuery.Invoke(dataAccessService, this.CompanyId, this.StoreId)
                    .FirstOrDefault(sodet => sodet.UPC == upc && sodet.PurchaseOrderDetailID == null);
        }

        /// <summary>
        /// Gets the special order customer by purchase order detail id.
        /// </summary>
        /// <param name="purchaseOrderDetailId">The purchase order detail id.</param>
        /// <returns>Customer name</returns>
        public CustomerModel GetSpecialOrderCustomerByPurchaseOrderDetailId(long purchaseOrderDetailId)
        {
            // Only the first active line's customer is returned even when several customers share
            // the purchase order line; null when there is none.
            return
                DataAccessService.NoTracking<SpecialOrderDetail>()
                    .Where(x => x.Active && x.PurchaseOrderDetailID == purchaseOrderDetailId)
                    .Select(x => new CustomerModel
                                     {
                                         FirstName = x.SpecialOrder.Customer.FirstName,
                                         LastName = x.SpecialOrder.Customer.LastName,
                                         Suffix = x.SpecialOrder.Customer.Suffix
                                     })
                    .FirstOrDefault();
        }

        /// <summary>
        /// Gets the all special order customers by purchase order detail id.
        /// </summary>
        /// <param name="purchaseOrderDetailId">The purchase order detail id.</param>
        /// <returns>customer list</returns>
        public ICollection<CustomerModel> GetAllSpecialOrderCustomersByPurchaseOrderDetailId(long purchaseOrderDetailId)
        {
            // The match is by product, not by purchase order line, so customers of any active,
            // unreceived special order for the same product are listed. The purchase order line
            // must exist and have a product.
            var product = DataAccessService.GetById<PurchaseOrderDetail>(purchaseOrderDetailId).Product;

            return
                DataAccessService.NoTracking<SpecialOrderDetail>()
                    .Where(x => x.Active && !x.Received && x.ProductID == product.ProductID)
                    .Select(x => new CustomerModel
                    {
                        FirstName = x.SpecialOrder.Customer.FirstName,
                        LastName = x.SpecialOrder.Customer.LastName,
                        Suffix = x.SpecialOrder.Customer.Suffix
                    })
                    .ToArray();
        }

        /// <summary>
        /// The store's active special orders not yet completed, placed in [startDate, endDate],
        /// oldest first: the customer, the active lines (the sum of their cost is the subtotal)
        /// and their tax, the active payments not marked returned, the balance left and the days
        /// since the order. With showOutstandingOnly only orders with a balance above zero.
        /// </summary>
        public IEnumerable<SpecialOrderReportModel> GetOpenSpecialOrdersByDateRange(DateTime startDate, DateTime endDate, bool showOutstandingOnly)
        {
            var today = DateTime.Today;
            var orders = DataAccessService.NoTracking<TALLARIO.DataLayer.SpecialOrder>()
                .Where(so => so.CompanyID == CompanyId && so.StoreID == StoreId && so.Active && !so.Completed
                             && so.SpecialOrderDate >= startDate && so.SpecialOrderDate <= endDate)
                .OrderBy(so => so.SpecialOrderDate)
                .Select(so => new
                {
                    so.SpecialOrderID,
                    so.Notes,
                    so.StoreID,
                    so.Customer.LastName,
                    so.Customer.FirstName,
                    so.SpecialOrderDate,
                    so.SpecialOrderDeliveredDate,
                    DaysOld = DbFunctions.DiffDays(so.SpecialOrderDate, today),
                    Details = so.SpecialOrderDetails.Where(d => d.Active).Select(d => new SpecialOrderDetailReportModel
                    {
                        UPC = d.UPC,
                        Description = d.Description,
                        Cost = d.Cost
                    }),
                    TaxTotal = so.SpecialOrderDetails.Where(d => d.Active).SelectMany(d => d.SpecialOrderDetailTaxes).Select(t => t.TaxAmount).DefaultIfEmpty(0).Sum(),
                    Payments = so.SpecialOrderPayments.Where(p => p.Active && p.IsReturned == null).Select(p => p.PaymentAmount).DefaultIfEmpty(0).Sum()
                })
                .ToList()
                .Select(so =>
                {
                    var details = so.Details.ToList();
                    var subTotal = details.Sum(d => d.Cost);
                    var total = subTotal + so.TaxTotal;
                    return new SpecialOrderReportModel
                    {
                        SpecialOrderID = so.SpecialOrderID,
                        Notes = so.Notes,
                        StoreID = so.StoreID,
                        LastName = so.LastName,
                        FirstName = so.FirstName,
                        SpecialOrderDate = so.SpecialOrderDate,
                        SpecialOrderDeliveredDate = so.SpecialOrderDeliveredDate,
                        DaysOld = so.DaysOld,
                        SubTotal = subTotal,
                        TaxTotal = so.TaxTotal,
                        Total = total,
                        Payments = so.Payments,
                        Balance = total - so.Payments,
                        Details = details
                    };
                });

            return showOutstandingOnly ? orders.Where(so => so.Balance > 0).ToList() : orders.ToList();
        }
    }
}
