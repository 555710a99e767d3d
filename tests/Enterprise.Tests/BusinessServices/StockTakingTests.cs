/*
 * Tests stock taking on the store database. The first test saves a stock-taking group with one
 * product counted on two machines. It deletes that group product through the inventory group
 * product service from the locator, then checks that the product and its per-machine counts are
 * gone. The second test saves a week-old count and today's count for one product. It asks a
 * directly built PADSelectorRepositoryService for the stock list, and expects today's count as the
 * current one and the week-old count as the last one.
 */
using System;
using System.Linq;
using AxisBusinessService.Interfaces.InventoryManagement;
using Enterprise.Tests.DataLayer;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Services;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// AxisBusinessService.Implementation's inventory group product service removing a product from a stock-taking
    /// group through AxisDataService.Implementation on the store database, and VALSAVEX.Common.Infrastructure's product
    /// list for stock taking.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class StockTakingTests
    {
        private readonly StoreDatabase _store;

        public StockTakingTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        [Fact]
        public void AProductCountedOnTwoTerminalsIsRemovedFromTheGroupWithItsCounts()
        {
            InventoryGroupProduct groupProduct;
            using (var db = new TALLARIOEntities())
            {
                // The group, its group product and the product are not added directly. They are
                // saved as part of the graph reached from the two machine counts below.
                var group = new InventoryGroup { CompanyStoreId = _store.InstalledStore.CompanyStoreID, GroupName = "Aisle 4", CreatedEmployeeId = _store.Clerk.EmployeeID, CreatedMachine = "POS1" };
                groupProduct = new InventoryGroupProduct { InventoryGroup = group, Product = StoreRows.Product(_store, "054321098765", 9m, 4m) };
                // Counts of 4 on POS1 and 6 on POS2 give the group product two child rows.
                db.InventoryGroupProductByMachines.Add(new InventoryGroupProductByMachine { InventoryGroupProduct = groupProduct, Count = 4, MachineName = "POS1", UpdatedDate = DateTime.Now, UpdatedEmployeeId = _store.Clerk.EmployeeID });
                db.InventoryGroupProductByMachines.Add(new InventoryGroupProductByMachine { InventoryGroupProduct = groupProduct, Count = 6, MachineName = "POS2", UpdatedDate = DateTime.Now, UpdatedEmployeeId = _store.Clerk.EmployeeID });
                db.SaveChanges();
            }

            // The id is read from the object after SaveChanges has set it.
            _store.Locator.GetInstance<IInventoryGroupProductService>().DeleteInventoryGroupProduct(groupProduct.InventoryGroupProductID);

            using (var db = new TALLARIOEntities())
            {
                Assert.False(db.InventoryGroupProducts.Any(p => p.InventoryGroupProductID == groupProduct.InventoryGroupProductID));
                // The per-machine counts go with their group product.
                Assert.False(db.InventoryGroupProductByMachines.Any(m => m.InventoryGroupProductID == groupProduct.InventoryGroupProductID));
            }
        }

        [Fact]
        public void AProductCountedTodayIsListedWithTodaysCountAndItsLastCount()
        {
            // Built before the context exists. It carries a new product, whose id is only known
            // after the first save.
            var lastCount = new ProductStockAdjustment { Product = StoreRows.Product(_store, "054321098772", 9m, 4m), DateStockTaken = DateTime.Now.Date.AddDays(-7), StockVerifiedByEmployeeID = _store.Clerk.EmployeeID, QOHActual = 3 }.InStore(_store);
            var todaysCount = new ProductStockAdjustment { DateStockTaken = DateTime.Now.Date, StockVerifiedByEmployeeID = _store.Clerk.EmployeeID, QOHActual = 5 }.InStore(_store);
            using (var db = new TALLARIOEntities())
            {
                db.ProductStockAdjustments.Add(lastCount);
                db.SaveChanges();
                // Set after the first SaveChanges, because that is when lastCount's new product
                // gets its id.
                todaysCount.ProductID = lastCount.ProductID;
                db.ProductStockAdjustments.Add(todaysCount);
                db.SaveChanges();
            }

            // Called with a null argument. The list is narrowed to this test's product by id.
            var product = new PADSelectorRepositoryService(_store.Locator.GetInstance<ICompanyStoreSettings>())
                .GetProductListForSelectedPADListWithStockExcludingCases(null).Single(p => p.ProductID == lastCount.ProductID);

            // The ?. turns a missing count into a failed comparison with null instead of a
            // NullReferenceException.
            Assert.Equal(todaysCount.ProductStockAdjustmentID, product.CurrentPSA?.ProductStockAdjustmentID);
            Assert.Equal(lastCount.ProductStockAdjustmentID, product.LastPSA?.ProductStockAdjustmentID);
        }
    }
}
