/*
 * Builds per-product daily sales and return figures for the current company and store, and reads
 * the stored daily sales table. The two calculating methods collect rows from several sale or
 * return sources for a date range, concatenate them, and sum them per UPC and transaction date.
 * They then join those totals to the store's active products that have a non-blank UPC, adding
 * cost, price and stock-level fields. The other two methods only filter the stored daily sales
 * rows by company and store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBusinessService.Model.Product;
using AxisDataService.Interfaces.ProductSalesServices;
using AxisBaseDataService.Implementation;

namespace AxisDataService.Implementation.ProductSalesServices
{
    using Product = TALLARIO.DataLayer.Product;
    /// <summary>
    /// Exported to the composition container as IProductDailySalesDataService with a non-shared
    /// policy, so each import gets its own instance; CompanyId, StoreId and DataAccessService come
    /// from DataServiceBase.
    /// </summary>
    [Export(typeof(IProductDailySalesDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductDailySalesDataService : DataServiceBase, IProductDailySalesDataService
    {
        /// <summary>
        /// Gets the Daily Sales
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        public List<ProductSales> GetDailySales(DateTime startDate, DateTime endDate)
        {
            // Get the Sales records
            var allSales = SalesQueries.ProductPurchaseDaily(this.DataAccessService, this.CompanyId, this.StoreId, startDate, endDate);
            // Each source is queried with the same company, store and date range; Concat keeps
            // every row, and because all rows are summed per group afterwards, the order of these
            // calls does not change the totals.
            allSales = allSales.Concat(SalesQueries.OutboundFirearmOrdersDaily(this.DataAccessService, this.CompanyId, this.StoreId, startDate, endDate));
            allSales = allSales.Concat(SalesQueries.SpecialOrderSalesDaily(this.DataAccessService, this.CompanyId, this.StoreId, startDate, endDate));
            allSales = allSales.Concat(SalesQueries.WorkOrderSalesDaily(this.DataAccessService, this.CompanyId, this.StoreId, startDate, endDate));
            allSales = allSales.Concat(SalesQueries.LayawayOrderSalesDaily(this.DataAccessService, this.CompanyId, this.StoreId, startDate, endDate));
            allSales = allSales.Concat(SalesQueries.ProductKitSalesDaily(this.DataAccessService, this.CompanyId, this.StoreId, startDate, endDate));
            allSales = allSales.Concat(SalesQueries.WorkOrderKitSalesDaily(this.DataAccessService, this.CompanyId, this.StoreId, startDate, endDate));
            allSales = allSales.Concat(SalesQueries.LayawayOrderKitSalesDaily(this.DataAccessService, this.CompanyId, this.StoreId, startDate, endDate));
            // Rows for the same UPC on the same transaction date are merged across sources; for
            // example, 2 units from product purchases and 1 from a kit sale of one UPC on one day
            // give one SaleModel with QuantitySold 3.
            var sales_grouped = allSales.GroupBy(s => new { s.UPC, s.TransactionDate }).Select(s => new SaleModel
            {
                UPC = s.Key.UPC,
                TransactionDate = s.Key.TransactionDate,
                QuantitySold = s.Sum(x => x.QuantitySold),
                SalesAmount = s.Sum(x => x.SalesAmount),
                CostOfGoodsSold = s.Sum(x => x.CostOfGoodsSold)
            });

            // Get the Products
            var result = from product in this.DataAccessService.NoTracking<Product>()
                         join sales in sales_grouped on product.ProductUPC equals sales.UPC
                         where product.CompanyID == CompanyId && product.StoreID == StoreId && product.Active && product.ProductUPC.Trim().Length > 0
                         select new ProductSales
                         {
                             // The join is an inner join: a grouped sale whose UPC matches no
                             // active product with a non-blank UPC in this store is dropped, and
                             // if two such products share a UPC the sale appears once for each.
                             ProductId = product.ProductID,
                             Sales = sales,
                             UPC = product.ProductUPC,
                             AverageCost = product.AverageCost,
                             Price = product.Price,
                             MinLevel = product.MinLevel,
                             MaxLevel = product.MaxLevel
                         };

            // Return the daily sales reports
            return result.ToList();
        }

        /// <summary>
        /// Gets the Daily Sales Return
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        public List<ProductSales> GetDailySalesReturn(DateTime startDate, DateTime endDate)
        {
            // Return rows come from three sources only (product returns, inbound firearm returns
            // and kit returns) and use the same company, store and date filters as the sales path.
            var allSales = SalesQueries.ProductReturnsDaily(this.DataAccessService, this.CompanyId, this.StoreId, startDate, endDate);
            allSales = allSales.Concat(SalesQueries.InboundFirearmReturnsDaily(this.DataAccessService, this.CompanyId, this.StoreId, startDate, endDate));
            allSales = allSales.Concat(SalesQueries.ProductKitReturnsDaily(this.DataAccessService, this.CompanyId, this.StoreId, startDate, endDate));
            // Returns are summed per UPC and transaction date exactly as in GetDailySales, so each
            // product has at most one row per day.
            var sales_grouped = allSales.GroupBy(s => new { s.UPC, s.TransactionDate }).Select(s => new SaleModel
            {
                UPC = s.Key.UPC,
                TransactionDate = s.Key.TransactionDate,
                QuantitySold = s.Sum(x => x.QuantitySold),
                SalesAmount = s.Sum(x => x.SalesAmount),
                CostOfGoodsSold = s.Sum(x => x.CostOfGoodsSold)
            });

            // Get the Product infomation
            var result = from product in this.DataAccessService.NoTracking<Product>()
                         join sales in sales_grouped on product.ProductUPC equals sales.UPC
                         where product.CompanyID == CompanyId && product.StoreID == StoreId && product.Active && product.ProductUPC.Trim().Length > 0
                         select new ProductSales
                         {
                             // The same product filter and inner join as in GetDailySales apply,
                             // so returns for inactive, blank-UPC or unknown products are not
                             // reported.
                             Sales = sales,
                             UPC = product.ProductUPC,
                             ProductId = product.ProductID,
                             AverageCost = product.AverageCost,
                             Price = product.Price,
                             MinLevel = product.MinLevel,
                             MaxLevel = product.MaxLevel
                         };

            // Return the sales + return 
            return result.ToList();

        }

        /// <summary>
        /// Returns the daily sales which is saved in the daily sales table
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        public List<DailySales> GetConsolidatedDailySales(DateTime startDate, DateTime endDate)
        {
            // Reads already stored daily sales instead of recalculating them; both date bounds are
            // inclusive.
            return DataAccessService.NoTracking<DailySales>()
                .Where(x => x.CompanyID == CompanyId && x.StoreID == StoreId)
                .Where(x => x.SalesDate >= startDate && x.SalesDate <= endDate).ToList();
        }

        /// <summary>
        /// Gets the Last Run Date for Daily Sales Generation
        /// </summary>
        public DateTime? GetLastDailySalesRunDate()
        {
            // Casting SalesDate to a nullable DateTime makes Max return null when the store has no
            // daily sales rows, instead of failing on an empty sequence.
            return DataAccessService.NoTracking<DailySales>()
                .Where(x => x.CompanyID == CompanyId && x.StoreID == StoreId)
                .Max(x => (DateTime?)x.SalesDate);
        }
    }
}
