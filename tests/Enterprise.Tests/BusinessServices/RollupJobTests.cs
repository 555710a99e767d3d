/*
 * Tests the store's daily and monthly sales rollups and its daily product rollup through the
 * rollup business service from the locator. Each test seeds rows in its own context, runs one
 * rollup twice, then reads the results in a fresh context. The second run checks that a period
 * already rolled up gets no second row. Each test also seeds _store.OtherStore's data next to the
 * installed store's, and its figures are expected to stay out of the installed store's rows.
 */
using System;
using System.Linq;
using AxisBusinessService.Interfaces.RollupServices;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// Axis.Scheduler.Jobs's Daily Store Rollup, Monthly Store Sales Rollup and Daily Product Rollup jobs through
    /// AxisBusinessService.Implementation's rollup service, as each job resolves it, over
    /// AxisDataService.Implementation's rollup and report data services on the store database.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class RollupJobTests
    {
        private readonly StoreDatabase _store;

        public RollupJobTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        /// <summary>
        /// Resolved from the locator again on each access.
        /// </summary>
        private IRollupBusinessService Rollups => _store.Locator.GetInstance<IRollupBusinessService>();

        private int StoreId => _store.InstalledStore.CompanyStoreID;

        /// <summary>A completed, untaxed sale of one unit of the product in the store.</summary>
        private Transaction Sale(CompanyStore store, DateTime at, Product product, decimal price, decimal cost)
        {
            var sale = new Transaction
            {
                TransTimeStamp = at, TransactionStatus = "C", Taxable = true, Active = true, UpdateMachineName = "REG-1",
                Customer = StoreRows.Customer(_store, "Roll", "roll@example.com"), EmployeeID = _store.Clerk.EmployeeID,
                CompanyID = store.CompanyID, StoreID = store.CompanyStoreID
            };
            // One unit, with the price charged and the COGS amount taken from the arguments. The
            // sale's new customer from StoreRows.Customer is saved along with it.
            var purchase = new ProductPurchase { Product = product, RegularPrice = price, PriceCharged = price, COGSAmount = cost, CompanyID = store.CompanyID, StoreID = store.CompanyStoreID, Active = true };
            sale.TransactionDetails.Add(new TransactionDetail { ProductPurchase = purchase, CompanyID = store.CompanyID, StoreID = store.CompanyStoreID, Active = true });
            return sale;
        }

        [Fact]
        public void DailyRollupTotalsYesterdaysSalesOfTheStoreOnceAndKeepsDaysAlreadyRolledUp()
        {
            // Both values are midnight: the start of yesterday and of the day before it.
            var yesterday = DateTime.Today.AddDays(-1);
            var rolledUp = yesterday.AddDays(-1);
            using (var db = new TALLARIOEntities())
            {
                // The day before yesterday is already rolled up with 7 in non-taxable sales. The
                // assertions below expect it to stay as it is.
                db.RollupStoreDailies.Add(new RollupStoreDaily { Date = rolledUp, StoreID = StoreId, NonTaxableSales = 7m, Transactions = 1, ItemsSold = 1, UniqueUPCs = 1 });
                var product = StoreRows.Product(_store, "ROLL-1", 40m, 25m);
                db.Transactions.Add(Sale(_store.InstalledStore, yesterday.AddHours(10), product, 40m, 25m));
                // The other store's 99 sale on the same day must not appear in any total below.
                db.Transactions.Add(Sale(_store.OtherStore, yesterday.AddHours(11), product, 99m, 60m));
                db.SaveChanges();
            }

            // Run twice, so a second run must neither duplicate nor change yesterday's row.
            Rollups.ExecuteStoreDailyRollup();
            Rollups.ExecuteStoreDailyRollup();

            using (var db = new TALLARIOEntities())
            {
                var days = db.RollupStoreDailies.Where(r => r.Date >= rolledUp).OrderBy(r => r.Date).ToList();
                // Exactly two rows from the day before yesterday onward: none for the other
                // store's sale, none from the second run, and none for today.
                Assert.Equal(new[] { rolledUp, yesterday }, days.Select(r => r.Date));
                Assert.Equal(7m, days[0].NonTaxableSales);
                var day = days[1];
                // The single 40 sale is counted as non-taxable, and the taxable and tax-exempt
                // columns stay 0.
                Assert.Equal((StoreId, 0m, 40m, 0m), (day.StoreID, day.TaxableSales, day.NonTaxableSales, day.TaxExemptSales));
                // COGS is the 25 of the installed store's sale, not the other store's 60.
                Assert.Equal((25m, 1, 1, 1), (day.COGS, day.Transactions, day.ItemsSold, day.UniqueUPCs));
            }
        }

        [Fact]
        public void MonthlyRollupSumsTheStoresDailyRowsOfEachClosedMonth()
        {
            // The first day of the month two months before the current one, so the whole month is
            // closed.
            var month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2);
            using (var db = new TALLARIOEntities())
            {
                // With the next row this gives the expected totals: taxable 100 + 50 = 150,
                // non-taxable 5, exempt 8, COGS 60 + 30 = 90, transactions 3 + 2 = 5, items 4 + 2
                // = 6.
                db.RollupStoreDailies.Add(new RollupStoreDaily { Date = month.AddDays(2), StoreID = StoreId, TaxableSales = 100m, NonTaxableSales = 5m, COGS = 60m, Transactions = 3, ItemsSold = 4, UniqueUPCs = 2 });
                db.RollupStoreDailies.Add(new RollupStoreDaily { Date = month.AddDays(20), StoreID = StoreId, TaxableSales = 50m, TaxExemptSales = 8m, COGS = 30m, Transactions = 2, ItemsSold = 2, UniqueUPCs = 1 });
                // The other store's row for the same day. Single below would fail if it had been
                // rolled into a second monthly row for this month.
                db.RollupStoreDailies.Add(new RollupStoreDaily { Date = month.AddDays(2), StoreID = _store.OtherStore.CompanyStoreID, TaxableSales = 900m, COGS = 500m, Transactions = 9, ItemsSold = 9, UniqueUPCs = 9 });
                db.SaveChanges();
            }

            Rollups.ExecuteStoreMonthlyRollup();
            Rollups.ExecuteStoreMonthlyRollup();

            using (var db = new TALLARIOEntities())
            {
                // Single also proves that the second run added no duplicate for the month.
                var rolled = db.RollupStoreMonthlies.Single(r => r.SumMonth == month);
                Assert.Equal((StoreId, 150m, 5m, 8m, 90m), (rolled.StoreID, rolled.TaxableSales, rolled.NonTaxableSales, rolled.TaxExemptSales, rolled.COGS));
                Assert.Equal((5, 6), (rolled.Transactions, rolled.ItemsSold));
            }
        }

        [Fact]
        public void ProductRollupCarriesEachProductFromItsLastRollupThroughYesterdayWithTheStoresAudits()
        {
            Product product;
            // The last product rollup ended three days ago, so the new rollup spans from the next
            // day through yesterday.
            var lastRun = DateTime.Today.AddDays(-3);
            using (var db = new TALLARIOEntities())
            {
                product = StoreRows.Product(_store, "ROLL-2", 30m, 12m);
                product.PhysicalQoH = 5;
                product.AverageCost = 10m;
                db.Products.Add(product);
                // Saved first so that ProductID is set before the audits below use it as their
                // RecordID.
                db.SaveChanges();
                // The earlier period holds 8 on hand. It is expected to keep its dates and
                // quantity.
                db.RollupProductDailies.Add(new RollupProductDaily { Product = product, StoreID = StoreId, BeginDate = lastRun.AddDays(-5), EndDate = lastRun, PhysicalQoH = 8, AvgCost = 10m, LastCost = 12m });
                // Counted down to 6 two days ago; another store's audit of the same record is not this store's.
                db.Audits.Add(new Audit { TableName = "Product", ColumnName = "PhysicalQoH", RecordID = product.ProductID, OldValue = "8", NewValue = "6", UpdateDateTime = lastRun.AddDays(1).AddHours(9) }.InStore(_store));
                db.Audits.Add(new Audit { TableName = "Product", ColumnName = "PhysicalQoH", RecordID = product.ProductID, OldValue = "6", NewValue = "99", UpdateDateTime = lastRun.AddDays(1).AddHours(10), CompanyID = _store.Company.CompanyID, StoreID = _store.OtherStore.CompanyStoreID, Active = true });
                // Audits keep the times they are given.
                db.SaveChangesWithoutUpdates();
            }

            Rollups.ExecuteProductDailyRollup();
            Rollups.ExecuteProductDailyRollup();

            using (var db = new TALLARIOEntities())
            {
                var rows = db.RollupProductDailies.Where(r => r.ProductID == product.ProductID).OrderBy(r => r.BeginDate).ToList();
                // The new row begins the day after the last run ended, and the second run adds
                // nothing.
                Assert.Equal(new[] { lastRun.AddDays(-5), lastRun.AddDays(1) }, rows.Select(r => r.BeginDate));
                Assert.Equal((8, lastRun), (rows[0].PhysicalQoH, rows[0].EndDate));
                // 6 comes from this store's audit. It is neither the current PhysicalQoH of 5 nor
                // the other store's 99. The costs match the earlier row's 10 and 12.
                Assert.Equal((StoreId, 6, 10m, 12m), (rows[1].StoreID, rows[1].PhysicalQoH, rows[1].AvgCost, rows[1].LastCost));
                // The new row ends at the last millisecond of yesterday.
                Assert.Equal(DateTime.Today.AddMilliseconds(-1), rows[1].EndDate);
            }
        }
    }
}
