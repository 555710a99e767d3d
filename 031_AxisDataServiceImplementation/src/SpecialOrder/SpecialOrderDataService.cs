namespace AxisDataService.Implementation.SpecialOrder
{
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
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
    }
}
