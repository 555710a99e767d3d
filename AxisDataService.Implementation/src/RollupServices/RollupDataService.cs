/*
 * Reads and writes rollup data: store daily totals, store monthly totals and per-product daily
 * snapshots of quantity and cost. Every public method opens and disposes its own TALLARIOEntities
 * context, and lists are materialized inside the using block. Across calls, the only shared inputs
 * are the inherited StoreId and CompanyId. Each write method also adds a KeyValueStore marker row
 * for the store the first time that kind of rollup is saved. For products,
 * GetProductsAuditedForDateRange builds candidate rows, and SaveProductRollupsToDB either starts a
 * new row for each product or stretches the product's latest row.
 */
using System;
using System.Data.Entity;
using System.Linq.Expressions;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;
using AxisBusinessService.Model.DataModels;
using System.ComponentModel.Composition;
using AxisCommonModel.Product;
using AxisDataService.Interfaces.RollupServices;
using System.Transactions;
using UIModels;
using System.Linq;
using System.Collections.Generic;

namespace AxisDataService.Implementation.RollupServices
{
    using KeyValueStore = TALLARIO.DataLayer.KeyValueStore;
    using Product = TALLARIO.DataLayer.Product;
    [Export(typeof(IRollupDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RollupDataService : BaseReportingDataService, IRollupDataService
    {
        /// <summary>
        /// These are the KeyName values of the marker rows. Each write method checks for its own
        /// key per store before adding one, so each key is stored at most once per store.
        /// </summary>
        private const string HistoricalMonthlyStoreKey = "HistoricalStoreMonthly";
        private const string HistoricalDailyStoreKey = "HistoricalStoreDaily";
        private const string HistoricalDailyProductKey = "HistoricalProductDaily";

        /// <summary>
        /// The result is the most recent daily rollup date, because the ordering is descending.
        /// Only when no daily rollup exists does it fall back to the timestamp of whichever
        /// transaction the database returns first, since no ordering is applied. It returns null
        /// when both tables are empty.
        /// </summary>
        public DateTime? GetFirstRollupStoreDailyDate()
        {
            using (var context = new TALLARIOEntities())
            {
                var firstTransaction = context.Transactions.FirstOrDefault();
                var firstRollupDaily = context.RollupStoreDailies.OrderByDescending(x => x.Date).FirstOrDefault();
                return firstRollupDaily != null
                    ? (DateTime?)firstRollupDaily.Date
                    : firstTransaction != null
                        ? (DateTime?)firstTransaction.TransTimeStamp
                        : null;
            }
        }

        /// <summary>
        /// All rows and the marker are committed by one SaveChanges, so they succeed or fail
        /// together. An empty list still writes the marker. No check for an existing row with the
        /// same date is made here; DoesRollupDateExist is the separate check for that.
        /// </summary>
        public void WriteDailyRollupsToDB(List<RollupStoreDaily> rollupList)
        {
            using (var context = new TALLARIOEntities())
            {
                foreach (var rollup in rollupList)
                {
                    context.RollupStoreDailies.Add(rollup);
                }

                // Any runs against the database, so it does not see the rows added above but not
                // yet saved. It only finds a marker stored by an earlier call.
                if (!context.KeyValueStores.Any(store => store.StoreID == StoreId && store.KeyName == HistoricalDailyStoreKey))
                {
                    context.KeyValueStores.Add(new KeyValueStore
                    {
                        StoreID = StoreId,
                        CompanyID = CompanyId,
                        KeyName = HistoricalDailyStoreKey
                    });
                }

                context.SaveChanges();
            }

        }

        /// <summary>
        /// This compares Date exactly, time included, and does not filter by store. A stored row at
        /// midnight does not match a day value of 10:30 on the same day.
        /// </summary>
        public bool DoesRollupDateExist(DateTime day)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.RollupStoreDailies.FirstOrDefault(x => x.Date == day) != null;
            }
        }

        /// <summary>
        /// The fallback order is: latest monthly SumMonth, then earliest daily rollup Date, then
        /// the first transaction returned, then null.
        /// </summary>
        public DateTime? GetFirstRollupStoreMonthlyDate()
        {
            using (var context = new TALLARIOEntities())
            {
                var firstTransaction = context.Transactions.FirstOrDefault();
                var firstMonthlyRollup = context.RollupStoreMonthlies.OrderByDescending(x => x.SumMonth).FirstOrDefault();
                var firstDailyRollup = context.RollupStoreDailies.OrderBy(x => x.Date).FirstOrDefault();
                return firstMonthlyRollup != null
                    ? (DateTime?) firstMonthlyRollup.SumMonth
                    : firstDailyRollup != null
                        ? (DateTime?)firstDailyRollup.Date
                        : firstTransaction != null
                            ? (DateTime?)firstTransaction.TransTimeStamp
                            : null;
            }
        }

        /// <summary>
        /// This works like WriteDailyRollupsToDB. The rows and the monthly marker are saved in one
        /// call, and the marker is written even for an empty list.
        /// </summary>
        public void WriteMonthlyRollupsToDB(List<RollupStoreMonthly> rollupList)
        {
            using (var context = new TALLARIOEntities())
            {
                foreach (var rollup in rollupList)
                {
                    context.RollupStoreMonthlies.Add(rollup);
                }

                if(!context.KeyValueStores.Any(store => store.StoreID == StoreId && store.KeyName == HistoricalMonthlyStoreKey))
                {
                    context.KeyValueStores.Add(new KeyValueStore
                    {
                        StoreID = StoreId,
                        CompanyID = CompanyId, 
                        KeyName = HistoricalMonthlyStoreKey
                    });
                }

                context.SaveChanges();
            }
        }

        /// <summary>
        /// SumMonth is matched exactly and not by store, so the value must equal what
        /// SumDailyTotalsForMonth stored, which is its startDate.
        /// </summary>
        public bool DoesRollupSumMonthExist(DateTime day)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.RollupStoreMonthlies.FirstOrDefault(x => x.SumMonth == day) != null;
            }
        }


        /// <summary>
        /// This sums the store's daily rows with Date inclusive in [startDate, endDate] and returns
        /// the result without saving it. DefaultIfEmpty(0) makes an empty range give 0 for each
        /// total instead of a failed or null Sum. Each total is its own database query. For
        /// example, daily TaxableSales of 100 and 50 give 150. UniqueUPCs is always 0, and SumMonth
        /// takes startDate as given.
        /// </summary>
        public RollupStoreMonthly SumDailyTotalsForMonth(DateTime startDate, DateTime endDate, int storeId)
        {
            using (var context = new TALLARIOEntities())
            {
                var dailyTotals = context.RollupStoreDailies.Where(days => days.Date >= startDate && days.Date <= endDate && days.StoreID == storeId);

                var monthlyRollup = new RollupStoreMonthly
                {
                    StoreID = storeId,
                    SumMonth = startDate,
                    TaxableSales = dailyTotals.Select(x => x.TaxableSales).DefaultIfEmpty(0).Sum(),
                    NonTaxableSales = dailyTotals.Select(x => x.NonTaxableSales).DefaultIfEmpty(0).Sum(),
                    TaxExemptSales = dailyTotals.Select(x => x.TaxExemptSales).DefaultIfEmpty(0).Sum(),
                    COGS = dailyTotals.Select(x => x.COGS).DefaultIfEmpty(0).Sum(),
                    ItemsSold = dailyTotals.Select(x => x.ItemsSold).DefaultIfEmpty(0).Sum(),
                    Transactions = dailyTotals.Select(x => x.Transactions).DefaultIfEmpty(0).Sum(),
                    UniqueUPCs = 0,
                };

                return monthlyRollup;
            }
        }

        #region Product Inventory Rollup Methods

        /// <summary>
        /// Returns the earliest BeginDate of any product rollup across all stores, or null when
        /// none exist.
        /// </summary>
        public DateTime? GetFirstRollupProductDailyDate()
        {
            using (var context = new TALLARIOEntities())
            {
                var firstProductRollup = context.RollupProductDailies.OrderBy(x => x.BeginDate).FirstOrDefault();
                return firstProductRollup != null
                    ? (DateTime?)firstProductRollup.BeginDate
                    : null;
            }
        }

        /// <summary>
        /// ToList is needed here. The query is deferred, and the context is disposed when the using
        /// block ends.
        /// </summary>
        public IEnumerable<InventoryTurnsModel> GetProductCOGSInfo(DateTime startDate, DateTime endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                return GetProductCogsTotals(context, startDate, endDate).ToList();
            }
        }

        /// <summary>
        /// COGS per product on active completed transactions of this store, with both bounds
        /// inclusive: purchases add their COGSAmount and returns take theirs off.
        /// </summary>
        private IQueryable<InventoryTurnsModel> GetProductCogsTotals(TALLARIOEntities context, DateTime startDate, DateTime endDate)
        {
            // These are transaction lines of this company and store whose line and transaction are
            // active, whose TransactionStatus is "C", and whose timestamp falls in the range, both
            // ends included.
            var details = context.TransactionDetails.Where(td => td.Active
                                                                 && td.Transaction.Active
                                                                 && td.Transaction.TransactionStatus == "C"
                                                                 && td.Transaction.CompanyID == CompanyId
                                                                 && td.Transaction.StoreID == StoreId
                                                                 && td.Transaction.TransTimeStamp >= startDate
                                                                 && td.Transaction.TransTimeStamp <= endDate);

            // Purchase amounts and negated return amounts are concatenated and then summed per
            // product in a single database query. For example, purchases of 10 and 5 with a return
            // of 3 give 12. A product with only returns gets a negative total. A line with both an
            // active purchase and an active return contributes both amounts.
            return details.Where(td => td.ProductPurchase != null && td.ProductPurchase.Active)
                .Select(td => new { td.ProductPurchase.ProductID, Cogs = td.ProductPurchase.COGSAmount })
                .Concat(details.Where(td => td.ProductReturn != null && td.ProductReturn.Active)
                    .Select(td => new { td.ProductReturn.ProductID, Cogs = -td.ProductReturn.COGSAmount }))
                .GroupBy(line => line.ProductID)
                .Select(product => new InventoryTurnsModel
                {
                    ProductId = product.Key,
                    Cogs = product.Sum(line => line.Cogs)
                });
        }

        /// <summary>
        /// The overlap test keeps rows that cover the start date, lie inside the range, or cover
        /// the end date. A row spanning past both ends matches the first case. Only the date parts
        /// of the bounds are used. Rows are grouped by the product's UPC for this store, and ToList
        /// runs the grouping before the context closes.
        /// </summary>
        public IEnumerable<IGrouping<string, RollupDailyModel>> GetProductDailies(DateTime startDate, DateTime endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.RollupProductDailies
                    .Where(rollup => ((rollup.BeginDate <= startDate.Date && rollup.EndDate >= startDate.Date) || (rollup.BeginDate >= startDate.Date && rollup.EndDate <= endDate.Date) || (rollup.BeginDate <= endDate.Date && rollup.EndDate >= endDate.Date))
                                 && rollup.StoreID == StoreId)
                    .OrderByDescending(rollup => rollup.BeginDate)
                    .GroupBy(rollup => rollup.Product.ProductUPC,
                             rollup => new RollupDailyModel
                             {
                                 BeginDate = rollup.BeginDate,
                                 PhysicalQoH = rollup.PhysicalQoH
                             })
                    .Select(prodRollup => prodRollup)
                    .ToList();
            }
        }

        /// <summary>
        /// Returns the UpdateDateTime of whichever active Product audit row the database yields
        /// first, since no ordering is applied. It returns DateTime.MinValue when there is none.
        /// </summary>
        public DateTime GetFirstProductAuditDate()
        {
            using (var context = new TALLARIOEntities())
            {
                var firstProduct = context.Audits.FirstOrDefault(x => x.TableName == "Product" && x.Active);
                return firstProduct == null ? DateTime.MinValue : firstProduct.UpdateDateTime;
            }
        }

        /// <summary>
        /// One row per product of the store audited in the range (both ends included): its physical
        /// quantity and average cost are the new values of the range's last audit of each column,
        /// or the product's current values where a column was not audited.
        /// </summary>
        public IEnumerable<RollupProductDaily> GetProductsAuditedForDateRange(DateTime startDate, DateTime endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                // Audits are loaded into memory ordered by time, with AuditID breaking ties.
                // LastAuditedValue relies on this order: its LastOrDefault then picks the latest
                // change per column.
                var audits = context.Audits
                    .Where(a => a.Active && a.TableName == "Product" && a.CompanyID == CompanyId && a.StoreID == StoreId
                                && a.UpdateDateTime >= startDate && a.UpdateDateTime <= endDate)
                    .OrderBy(a => a.UpdateDateTime).ThenBy(a => a.AuditID)
                    .ToList();
                // RecordID holds the product id for Product audits. The distinct list becomes a
                // Contains filter on Products below, which is not itself filtered by store.
                var productIds = audits.Select(a => a.RecordID).Distinct().ToList();

                // Products are materialized before the projection, because LastAuditedValue runs
                // in memory and cannot be translated to SQL. COGS is not set on these rows, so it
                // keeps its default.
                return context.Products.Where(p => productIds.Contains(p.ProductID)).ToList()
                    .Select(p => new RollupProductDaily
                    {
                        StoreID = StoreId,
                        ProductID = p.ProductID,
                        LastCost = p.LastCost,
                        PhysicalQoH = LastAuditedValue(audits, p.ProductID, "PhysicalQoH", p.PhysicalQoH),
                        AvgCost = LastAuditedValue(audits, p.ProductID, "AverageCost", p.AverageCost),
                        BeginDate = startDate,
                        EndDate = endDate
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// Takes the latest audit with a non-null NewValue for the product and column, and converts
        /// that string to T with Convert.ChangeType. With no such audit, or a FormatException such
        /// as "abc" for a numeric column, it returns currentValue. Other conversion exceptions
        /// propagate.
        /// </summary>
        private static T LastAuditedValue<T>(IEnumerable<TALLARIO.DataLayer.Audit> audits, long productId, string columnName, T currentValue)
        {
            var audit = audits.LastOrDefault(a => a.RecordID == productId && a.ColumnName == columnName && a.NewValue != null);
            try
            {
                return audit == null ? currentValue : (T)Convert.ChangeType(audit.NewValue, typeof(T));
            }
            catch (FormatException)
            {
                return currentValue;
            }
        }

        /// <summary>
        /// When any compared value changed, or the product has no row yet, the product's latest row
        /// is closed on the day before the new BeginDate and the new row is added. For example, a
        /// latest row covering the 1st to the 4th and a changed rollup starting on the 5th leaves
        /// the old row ending on the 4th. Otherwise the latest row's EndDate is moved to the
        /// rollup's EndDate. Product lookups are not filtered by store.
        /// </summary>
        public void SaveProductRollupsToDB(List<RollupProductDaily> dailyProductRollupList)
        {
            using (var context = new TALLARIOEntities())
            {
                foreach (var rollup in dailyProductRollupList)
                {
                    if (ProductNeedsNewDailyRollupRecord(context, rollup))
                    {
                        var lastQuantity = context.RollupProductDailies.OrderByDescending(x => x.BeginDate).FirstOrDefault(x => x.ProductID == rollup.ProductID);
                        if (lastQuantity != null)
                        {
                            lastQuantity.EndDate = rollup.BeginDate.AddDays(-1);
                        }
                        context.RollupProductDailies.Add(rollup);
                    }
                    else
                    {
                        // First always finds a row here. The else branch is reached only when
                        // ProductNeedsNewDailyRollupRecord found an existing row for this product.
                        var todaysQuantity = context.RollupProductDailies.OrderByDescending(x => x.BeginDate).First(x => x.ProductID == rollup.ProductID);
                        todaysQuantity.EndDate = rollup.EndDate;
                    }

                    // Saving after each item lets the next item's queries see this one's changes,
                    // which matters when the list holds the same product twice.
                    context.SaveChanges();
                }

                //after all possible products have ran, we know the first day it was run
                if (!context.KeyValueStores.Any(store => store.StoreID == StoreId && store.KeyName == HistoricalDailyProductKey))
                {
                    context.KeyValueStores.Add(new KeyValueStore
                    {
                        StoreID = StoreId,
                        CompanyID = CompanyId,
                        KeyName = HistoricalDailyProductKey
                    });
                    // A separate save is needed because the loop's saves all happen before the
                    // marker is added. With an empty list, this is the only save.
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Returns the latest EndDate of any product rollup across all stores, or DateTime.MinValue
        /// when there are none.
        /// </summary>
        public DateTime GetLastDateProductRollupRan()
        {
            using (var context = new TALLARIOEntities())
            {
                var rollup = context.RollupProductDailies.OrderByDescending(x => x.EndDate).FirstOrDefault();
                return rollup != null ? rollup.EndDate : DateTime.MinValue;
            }
        }

        /// <summary>
        /// DateTime.Today is midnight, so this is true only when the latest EndDate is exactly
        /// midnight of yesterday. An EndDate carrying a time of day does not count.
        /// </summary>
        public bool YesterdayRollupComplete()
        {
            using (var context = new TALLARIOEntities())
            {
                var rollup = context.RollupProductDailies.OrderByDescending(x => x.EndDate).FirstOrDefault();
                return rollup != null && rollup.EndDate == DateTime.Today.AddDays(-1);
            }
        }

        /// <summary>
        /// Compares against the product's row with the latest BeginDate. The result is true when
        /// there is no such row, or when any of COGS, PhysicalQoH, AvgCost or LastCost differs from
        /// it.
        /// </summary>
        private static bool ProductNeedsNewDailyRollupRecord(TALLARIOEntities context, RollupProductDaily dailyProductRollup)
        {
            var lastDailyProductRullup = context.RollupProductDailies.OrderByDescending(x => x.BeginDate).FirstOrDefault(x => x.ProductID == dailyProductRollup.ProductID);
            return lastDailyProductRullup == null || ( lastDailyProductRullup.COGS != dailyProductRollup.COGS || lastDailyProductRullup.PhysicalQoH != dailyProductRollup.PhysicalQoH || lastDailyProductRullup.AvgCost != dailyProductRollup.AvgCost || lastDailyProductRullup.LastCost != dailyProductRollup.LastCost);
        }

        /// <summary>
        /// Loads every product row, with no store or active filter.
        /// </summary>
        public IEnumerable<Product> GetAllProducts()
        {
            using (var context = new TALLARIOEntities())
            {
                return context.Products.ToList();
            }
        }

        /// <summary>
        /// True when any product rollup exists for any store.
        /// </summary>
        public bool HasAnyDailyProductRollups()
        {
            using (var context = new TALLARIOEntities())
            {
                return context.RollupProductDailies.Any();
            }
        }

        #endregion
    }
}
