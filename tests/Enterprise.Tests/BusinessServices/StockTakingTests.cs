using System;
using System.Linq;
using AxisBusinessService.Interfaces.InventoryManagement;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// 026's inventory group product service removing a product from a stock-taking group through 031 on the store
    /// database.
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
                var group = new InventoryGroup { CompanyStoreId = _store.InstalledStore.CompanyStoreID, GroupName = "Aisle 4", CreatedEmployeeId = _store.Clerk.EmployeeID, CreatedMachine = "POS1" };
                groupProduct = new InventoryGroupProduct { InventoryGroup = group, Product = StoreRows.Product(_store, "054321098765", 9m, 4m) };
                db.InventoryGroupProductByMachines.Add(new InventoryGroupProductByMachine { InventoryGroupProduct = groupProduct, Count = 4, MachineName = "POS1", UpdatedDate = DateTime.Now, UpdatedEmployeeId = _store.Clerk.EmployeeID });
                db.InventoryGroupProductByMachines.Add(new InventoryGroupProductByMachine { InventoryGroupProduct = groupProduct, Count = 6, MachineName = "POS2", UpdatedDate = DateTime.Now, UpdatedEmployeeId = _store.Clerk.EmployeeID });
                db.SaveChanges();
            }

            _store.Locator.GetInstance<IInventoryGroupProductService>().DeleteInventoryGroupProduct(groupProduct.InventoryGroupProductID);

            using (var db = new TALLARIOEntities())
            {
                Assert.False(db.InventoryGroupProducts.Any(p => p.InventoryGroupProductID == groupProduct.InventoryGroupProductID));
                Assert.False(db.InventoryGroupProductByMachines.Any(m => m.InventoryGroupProductID == groupProduct.InventoryGroupProductID));
            }
        }
    }
}
