/*
 * Tests adding lines to an existing sales order through one instance of the add-items service from
 * the locator. The first line goes in through AddItemsToSalesOrder with the order's id. The second
 * goes in through AddSalesOrderDetailToSalesOrder, which is given no order id. The test expects
 * that line on the same order and no second order with the same number.
 */
using System;
using System.Linq;
using AxisBusinessService.Interfaces.SalesOrderService;
using AxisBusinessService.Model.SalesOrderModel;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// AxisBusinessService.Implementation's adding of lines to an existing sales order on the store database.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class SalesOrderAddItemsTests
    {
        private readonly StoreDatabase _store;

        public SalesOrderAddItemsTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        [Fact]
        public void ALineAddedAfterTheItemsGoesOnTheSameOrder()
        {
            SalesOrder order;
            Product rifle, sling;
            using (var db = new TALLARIOEntities())
            {
                // Saved first so that the service finds an order whose SalesOrderID already
                // exists.
                order = db.SalesOrders.Add(new SalesOrder { SalesOrderNumber = "SO-501", SalesOrderDate = DateTime.Today, DataSyncKey = Guid.NewGuid() }.InStore(_store));
                rifle = db.Products.Add(StoreRows.Product(_store, "SO-RIFLE", 900m, 600m));
                sling = db.Products.Add(StoreRows.Product(_store, "SO-SLING", 30m, 12m));
                db.SaveChanges();
            }

            // The same service instance makes both calls. The second call names no order, so it
            // has to place the line on the order from the first call.
            var service = _store.Locator.GetInstance<ISalesOrderAddItemsBusinessService>();
            var request = new AddItemsToSalesOrderRequest { ExistingSalesOrderId = order.SalesOrderID };
            request.CreateSalesOrderDetailInfoList.Add(new CreateSalesOrderDetailInfo { ProductID = rifle.ProductID, QtyOrdered = 1, PriceCharged = 900m });
            service.AddItemsToSalesOrder(request);
            // Returns the new line's id, which is used below to look the line up.
            var slingLineId = service.AddSalesOrderDetailToSalesOrder(new CreateSalesOrderDetailInfo { ProductID = sling.ProductID, QtyOrdered = 1, PriceCharged = 30m });

            using (var db = new TALLARIOEntities())
            {
                // Counting by number shows that neither call created another order.
                Assert.Equal(1, db.SalesOrders.Count(so => so.SalesOrderNumber == "SO-501"));
                Assert.Equal(order.SalesOrderID, db.SalesOrderDetails.Single(d => d.SalesOrderDetailID == slingLineId).SalesOrderID);
            }
        }
    }
}
