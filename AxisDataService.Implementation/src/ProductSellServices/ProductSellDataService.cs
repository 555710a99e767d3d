/*
 * Reads and creates ProductSell rows that tie a product (ProductID) to a sell product
 * (SellProductID) under a sell type. GetMany starts from the current company and store, then
 * stacks optional filters taken from the request. Create only stages a new row, and Commit saves
 * pending changes, so a created row is written only after Commit is called.
 */
using System.ComponentModel.Composition;
using System.Linq;
using System.Collections.Generic;
using System.Data.Entity;
using TALLARIO.DataLayer;
using AxisDataService.Interfaces.ProductSellServices;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.ProductSell;
using AxisBaseDataService.Interfaces;

namespace AxisDataService.Implementation.ProductSellServices
{
    [Export(typeof(IProductSellDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductSellDataService : DataServiceBase, IProductSellDataService
    {
        #region IProductSellDataService implementation

        /// <summary>
        /// Looks up by key alone, with no company or store filter, unlike GetMany.
        /// </summary>
        public ProductSell Get(int id)
        {
            return this.DataAccessService.GetById<ProductSell>(id);
        }

        /// <summary>
        /// Product1 and its department, item and manufacturer attributes are loaded eagerly with
        /// the rows; each filter below is added with AND only when its request field is set.
        /// </summary>
        public IEnumerable<ProductSell> GetMany(ProductSellRequestModel request)
        {
            // The base query keeps active and inactive rows; IsOnlyActive narrows to active
            // rows.
            var productSells = DataAccessService.All<ProductSell>().Include(ps => ps.Product1)
                                                .Include(ps => ps.Product1.DepartmentAttribute)
                                                .Include(ps => ps.Product1.ItemAttribute)
                                                .Include(ps => ps.Product1.ManufacturerAttribute)
                                                .Where(ps => ps.CompanyID == this.CompanyId && ps.StoreID == this.StoreId);

            if (request.IsOnlyActive)
                productSells = productSells.Where(q => q.Active).AsQueryable();

            // An ID of zero or less means no filter on that ID.
            if (request.ParentProductID > 0)
                productSells = productSells.Where(q => q.ProductID.Equals(request.ParentProductID)).AsQueryable();


            // SellType is nullable; when given, its enum value is compared as an int.
            if (request.SellType != null)
                productSells = productSells.Where(q => q.SellType == (int) request.SellType).AsQueryable();


            if (request.ChildProductID > 0)
                productSells = productSells.Where(q => q.SellProductID.Equals(request.ChildProductID)).AsQueryable();


            // Non-stock items always pass; stock items pass only with positive quantity, so a
            // stock item at 0 is dropped while a non-stock item at 0 is kept.
            if (request.HasQuantity)
                productSells = productSells.Where(q => (q.Product1.PhysicalQoH > 0 && q.Product1.IsStockItem) || (!q.Product1.IsStockItem));



            // The composed query runs here, once.
            return productSells.ToList();
        }

        /// <summary>
        /// Only adds the entity to DataAccessService; nothing reaches the database until Commit.
        /// </summary>
        public void Create(ProductSell entity)
        {
            DataAccessService.Add(entity);
        }

        public void Commit()
        {
            DataAccessService.SaveChanges();
        }

        #endregion
    }
}
