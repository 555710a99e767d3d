/*
 * Reads vendor cross-reference rows that link products to vendors, always limited to the current
 * CompanyId and StoreId, and derives a product's last received and last ordered dates from
 * purchase orders joined to their detail lines. Passing includeInactive as false keeps only Active
 * cross-reference rows; passing true drops that filter.
 */
using System;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using System.Transactions;
using System.Collections.Generic;
using Axis.Shared.Interfaces;
using TALLARIO.DataLayer;
using AxisDataService.Interfaces.Product;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.Vendor;
using AxisBaseDataService.Interfaces;

namespace AxisDataService.Implementation.Product
{
    [Export(typeof(IProductVendorDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductVendorDataService : DataServiceBase, IProductVendorDataService
    {
        #region IProductVendorDataService Members

        /// <summary>
        /// Returns null when nothing matches; if several rows match, no ordering decides which one
        /// is returned.
        /// </summary>
        ProductVendor IProductVendorDataService.GetProductVendorCrossReference(long productId, int vendorId, bool includeInactive)
        {
            return this.DataAccessService.All<ProductVendor>().FirstOrDefault(pv => (includeInactive || pv.Active) && pv.CompanyID == CompanyId && pv.StoreID == StoreId && pv.ProductID == productId && pv.VendorID == vendorId);
        }

        ProductVendor IProductVendorDataService.GetProductVendorCrossReference(string vendorPartNumber, int vendorId, bool includeInactive)
        {
            return this.DataAccessService.All<ProductVendor>().FirstOrDefault(pv => (includeInactive || pv.Active) && pv.CompanyID == CompanyId && pv.StoreID == StoreId && pv.VendorPartNumber == vendorPartNumber && pv.VendorID == vendorId);
        }

        /// <summary>
        /// Returns the query without running it, so callers can compose more filters; it runs on
        /// enumeration and its results are tracked.
        /// </summary>
        IQueryable<ProductVendor> IProductVendorDataService.GetProductVendorCrossReferenceList(int productId, bool includeInactive)
        {
            return this.DataAccessService.All<ProductVendor>().Where(pv => (includeInactive || pv.Active) && pv.CompanyID == CompanyId && pv.StoreID == StoreId && pv.ProductID == productId);
        }

        /// <summary>
        /// Runs the query at once without tracking, so edits to the returned entities are not saved
        /// by a later SaveChanges.
        /// </summary>
        IList<ProductVendor> IProductVendorDataService.GetProductVendorCrossReferenceListByVendor(int vendorId, bool includeInactive)
        {
            return this.DataAccessService.All<ProductVendor>().Where(pv => (includeInactive || pv.Active) && pv.CompanyID == CompanyId && pv.StoreID == StoreId && pv.VendorID == vendorId).AsNoTracking().ToList<ProductVendor>();
        }

        /// <summary>
        /// Only active rows count, and there is no Distinct, so a product is listed once per
        /// matching row.
        /// </summary>
        public List<long> GetProductIdsByVendor(int vendorId)
        {
            return this.DataAccessService.NoTracking<ProductVendor>().Where(x => x.Active && x.CompanyID == CompanyId && x.StoreID == StoreId && x.VendorID == vendorId).Select(x => x.ProductID).ToList<long>();
        }

        public DateTime? GetProductLastReceivedDate(long productId, int vendorId)
        {
            // Only fully received orders whose detail line has a received quantity count, newest
            // LastDateReceived first; all matches are loaded into memory before the first is
            // taken.
            var result = (from po in this.DataAccessService.NoTracking<PurchaseOrder>()
                         join pod in this.DataAccessService.NoTracking<PurchaseOrderDetail>() on po.PurchaseOrderID equals pod.PurchaseOrderID
                         where
                         po.VendorID == vendorId && po.IsFullyReceived == true && pod.ProductID == productId && pod.QtyReceived != null
                         orderby po.LastDateReceived descending
                         select new { po.LastDateReceived, pod.UpdateDateTime }).ToList().FirstOrDefault();

            // No qualifying order line yields null.
            if (result == null)
                return null;
            // When the order has no LastDateReceived, the detail line's own UpdateDateTime is used
            // instead.
            if (result.LastDateReceived == null)
                return result.UpdateDateTime;
            return result.LastDateReceived;
        }

        /// <summary>
        /// Orders by the purchase order's UpdateDateTime but returns the detail line's
        /// UpdateDateTime, or null when the vendor never ordered the product.
        /// </summary>
        public DateTime? GetProductLastOrderedDate(long productId, int vendorId)
        {
            return (from po in this.DataAccessService.NoTracking<PurchaseOrder>()
                    join pod in this.DataAccessService.NoTracking<PurchaseOrderDetail>() on po.PurchaseOrderID equals pod.PurchaseOrderID
                    where
                    po.VendorID == vendorId && pod.ProductID == productId
                    orderby po.UpdateDateTime descending
                    select new { po.LastDateReceived, pod.UpdateDateTime, po.PurchaseOrderDate }).ToList().FirstOrDefault()?.UpdateDateTime;
        }

        #endregion
    }
}
