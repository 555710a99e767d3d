/*
 * Builds a monthly sales report for the products of the current company and store. One query sums
 * completed transaction lines per product, year and month in the database, and a second loads
 * product details. The two are joined in memory through a lookup keyed by product id. Each product
 * then yields one row per month it sold in, a single row without sales if it is active but sold
 * nothing, or no row if it is inactive and sold nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.Product;
using AxisDataService.Interfaces.ReportServices;

namespace AxisDataService.Implementation.ReportServices
{
    /// <summary>
    /// NonShared gives each importer its own instance instead of one shared across the container.
    /// </summary>
    [Export(typeof(ISalesReportDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SalesReportDataService : DataServiceBase, ISalesReportDataService
    {
        /// <summary>
        /// Sums the active product sales and returns (negative) of the store's completed
        /// transactions in [startDate, endDate] per product and calendar month; the markdown is the
        /// regular price less the price charged. A product gets one row per month it sold in, and
        /// an active product that sold nothing gets one row whose Sales is null.
        /// </summary>
        public List<ProductSales> GetSales12Monthreport(DateTime startDate, DateTime endDate)
        {
            // Both queries run on this one context, and each is turned into a list before the
            // context is disposed at the end of the call.
            using (var context = new TALLARIOEntities())
            {
                // The value is in seconds, so each query may run for up to 30 minutes.
                context.Database.CommandTimeout = 1800;

                // Grouping and summing run in the database; only the grouped rows come back, and
                // ToLookup then indexes them by product in memory. For example, two purchases at
                // 10 and 12 and one return of 10 in the same month give QuantitySold 1 + 1 - 1 = 1
                // and SalesAmount 10 + 12 - 10 = 12. Both date bounds are inclusive.
                var monthlySales = context.Transactions
                    .Where(t => t.CompanyID == CompanyId && t.StoreID == StoreId && t.Active && t.TransactionStatus == "C"
                                && t.TransTimeStamp >= startDate && t.TransTimeStamp <= endDate)
                    .SelectMany(t => t.TransactionDetails)
                    .Where(d => d.Active
                                && ((d.ProductPurchaseID != null && d.ProductPurchase.Active)
                                    || (d.ProductReturnID != null && d.ProductReturn.Active)))
                    .Select(d => new
                    {
                        ProductID = d.ProductPurchaseID != null ? d.ProductPurchase.ProductID : d.ProductReturn.ProductID,
                        d.Transaction.TransTimeStamp.Year,
                        d.Transaction.TransTimeStamp.Month,
                        Quantity = d.ProductPurchaseID != null ? 1 : -1,
                        Amount = d.ProductPurchaseID != null ? d.ProductPurchase.PriceCharged : -d.ProductReturn.ReturnAmount,
                        Cost = d.ProductPurchaseID != null ? d.ProductPurchase.COGSAmount : -d.ProductReturn.COGSAmount,
                        MarkDown = d.ProductPurchaseID != null ? d.ProductPurchase.RegularPrice - d.ProductPurchase.PriceCharged : 0
                    })
                    .GroupBy(x => new { x.ProductID, x.Year, x.Month })
                    .Select(g => new
                    {
                        g.Key.ProductID,
                        g.Key.Year,
                        g.Key.Month,
                        QuantitySold = g.Sum(x => x.Quantity),
                        SalesAmount = g.Sum(x => x.Amount),
                        CostOfGoodsSold = g.Sum(x => x.Cost),
                        MarkDowns = g.Sum(x => x.MarkDown)
                    })
                    .ToList()
                    .ToLookup(x => x.ProductID);

                // Inactive products are loaded too, so that inactive products with sales in the
                // range still appear in the report.
                var products = context.Products
                    .Where(p => p.CompanyID == CompanyId && p.StoreID == StoreId)
                    .Select(p => new
                    {
                        p.ProductID,
                        p.Active,
                        p.ProductUPC,
                        p.ProductDescription,
                        p.ManufacturerReference,
                        p.Price,
                        p.AverageCost,
                        p.QtyOnOrder,
                        Manufacturer = p.ManufacturerAttribute.Name,
                        Department = p.DepartmentAttribute.Name,
                        Item = p.ItemAttribute.Name
                    })
                    .ToList();

                var result = new List<ProductSales>();
                foreach (var product in products)
                {
                    // The lookup indexer returns an empty sequence for a product id with no sales,
                    // so no key check is needed.
                    var sales = monthlySales[product.ProductID].ToList();
                    // Inactive products are dropped only when they have no sales in the range.
                    if (!sales.Any() && !product.Active)
                    {
                        continue;
                    }

                    // The product fields are the same on every row of this product; only the sale
                    // passed in changes.
                    Func<SaleModel, ProductSales> line = sale => new ProductSales
                    {
                        ProductId = product.ProductID,
                        IsActive = product.Active,
                        UPC = product.ProductUPC,
                        Description = product.ProductDescription,
                        ManufacturerReference = product.ManufacturerReference,
                        Price = product.Price,
                        AverageCost = product.AverageCost,
                        QtyOnOrder = product.QtyOnOrder,
                        Manufacturer = product.Manufacturer,
                        Department = product.Department,
                        ItemDescription = product.Item,
                        Sales = sale
                    };

                    if (!sales.Any())
                    {
                        // An active product with no sales still gets a single row, with Sales set
                        // to null.
                        result.Add(line(null));
                        continue;
                    }

                    // TransactionDate is the first day of the grouped month, so Year and Month 3
                    // give the first day of month 3 of that year.
                    result.AddRange(sales.Select(sale => line(new SaleModel
                    {
                        UPC = product.ProductUPC,
                        TransactionYear = sale.Year,
                        TransactionMonth = sale.Month,
                        TransactionDate = new DateTime(sale.Year, sale.Month, 1),
                        QuantitySold = sale.QuantitySold,
                        SalesAmount = sale.SalesAmount,
                        CostOfGoodsSold = sale.CostOfGoodsSold,
                        MarkDowns = sale.MarkDowns
                    })));
                }

                // Rows follow the order in which products were loaded, because no ordering is
                // applied.
                return result;
            }
        }
    }
}
