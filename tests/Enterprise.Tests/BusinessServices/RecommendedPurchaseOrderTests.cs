/*
 * Tests how replenishment recommendations become purchase orders against rows saved in the store
 * database. The first test saves the store's address, two vendors and three products. It passes
 * recommendations directly to a newly constructed CreateRecommendedPurchaseOrdersBusinessService,
 * then reads the lines from AutoOrders and the terms and addresses from PurchaseOrders. The second
 * test saves a case product whose unit UPC matches no product, and expects the quantity resolver
 * from the locator to throw.
 */
using System.Collections.Generic;
using System.Linq;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Implementation.PurchaseOrderServices;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisCommonModel.Product;
using AxisExceptionTypes;
using AxisBusinessService.Model.ProductServices;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// The auto-order's purchase-order building on the store database, through the service
    /// AxisBusinessService.Implementation's auto-order service creates for it: replenishment recommendations grouped
    /// into one order per vendor and order type.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class RecommendedPurchaseOrderTests
    {
        private readonly StoreDatabase _store;

        public RecommendedPurchaseOrderTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        [Fact]
        public void RecommendationsBecomeOneOrderPerVendorAndTypeBilledToTheStore()
        {
            // Declared outside the using block so that the ids assigned by SaveChanges can still
            // be read after the context is disposed.
            Vendor acme, zenith;
            Product rounds, targets, scope;
            using (var db = new TALLARIOEntities())
            {
                // The bill-to name, address and city asserted below depend on the preferred
                // address this adds.
                StoreRows.StoreAddress(db, _store);
                // The terms are 250 characters long. The order built from them is expected to keep
                // only 200.
                acme = db.Vendors.Add(new Vendor { VendorName = "Acme", VendorTerms = new string('N', 250) }.InStore(_store));
                zenith = db.Vendors.Add(new Vendor { VendorName = "Zenith", VendorTerms = "Net 30" }.InStore(_store));
                // Price then last cost. The last cost becomes each line's estimated cost, for
                // example 11.25 for PO-ROUNDS.
                rounds = db.Products.Add(StoreRows.Product(_store, "PO-ROUNDS", 20m, 11.25m));
                targets = db.Products.Add(StoreRows.Product(_store, "PO-TARGETS", 5m, 1.10m));
                scope = db.Products.Add(StoreRows.Product(_store, "PO-SCOPE", 300m, 180m));
                db.SaveChanges();
            }

            // Acme's two recommendations are not adjacent in this list, yet the expected output
            // puts both on one Acme order. Grouping therefore gathers by vendor and type, not by
            // position in the list.
            var orders = new CreateRecommendedPurchaseOrdersBusinessService().GeneratePurchaseOrders(new[]
            {
                new ReplenishmentRecommendation { VendorID = acme.VendorID, ProductID = rounds.ProductID, RecommendedAmountToOrder = 5, RecommendationType = ReplenishmentRecommendationType.Generic },
                new ReplenishmentRecommendation { VendorID = zenith.VendorID, ProductID = scope.ProductID, RecommendedAmountToOrder = 1, RecommendationType = ReplenishmentRecommendationType.AXIS_TEST },
                new ReplenishmentRecommendation { VendorID = acme.VendorID, ProductID = targets.ProductID, RecommendedAmountToOrder = 2, RecommendationType = ReplenishmentRecommendationType.AutoOrder }
            });

            // Acme's two recommendations share a Generic order; Zenith's test one gets an AXIS_TEST
            // order; both are auto orders. Each line orders the recommended amount at the last cost.
            Assert.Equal(new[] { "Acme Generic PO-ROUNDS 5 11.25, PO-TARGETS 2 1.10", "Zenith AXIS_TEST PO-SCOPE 1 180.00" },
                orders.AutoOrders.Select(po => (po.VendorID == acme.VendorID ? "Acme " : "Zenith ") + (PurchaseOrderType)po.POType + " "
                    + string.Join(", ", po.PurchaseOrderDetails.Select(d => d.UPC + " " + d.QtyOrdered + " " + string.Format("{0:0.00}", d.EstimatedCost)))).ToArray());
            // Taken as Acme's order because Acme's order comes first in AutoOrders above.
            var acmeOrder = orders.PurchaseOrders.First();
            // The 250 'N's of Acme's terms are cut to 200 on the order.
            Assert.Equal(200, acmeOrder.Terms.Length);
            // The three fields are joined with spaces. The street and city come from the row
            // StoreAddress added.
            Assert.Equal("Main Street 1 Main Street Laramie", acmeOrder.BillToName + " " + acmeOrder.BillToAddr1 + " " + acmeOrder.BillToAddrCity);
            // The order ships to the installed store.
            Assert.Equal(_store.InstalledStore.CompanyStoreID, acmeOrder.ShipToStoreID);
        }

        [Fact]
        public void ACaseWhoseUnitProductIsMissingIsRefusedSoTheAutoOrderSkipsIt()
        {
            Product caseProduct;
            using (var db = new TALLARIOEntities())
            {
                // Price 24, last cost 12. The minimum level of 2 and maximum of 6 give the
                // resolver a range to order toward from a stock of 0.
                caseProduct = StoreRows.Product(_store, "PO-CASE", 24m, 12m);
                caseProduct.IsCase = true;
                caseProduct.MinLevel = 2;
                caseProduct.MaxLevel = 6;
                db.Products.Add(caseProduct);
                // The case points at unit UPC "PO-NO-UNIT", which no saved product has. That
                // missing unit is the cause of the expected exception.
                db.CaseQuantities.Add(new CaseQuantity { CaseUPC = "PO-CASE", UnitUPC = "PO-NO-UNIT", UnitQuantity = 12 }.InStore(_store));
                db.SaveChanges();
            }

            // The auto-order catches this exception type and goes on with the next product.
            Assert.Throws<BusinessServiceException>(() => _store.Locator.GetInstance<IProductQtyToOrderResolver>()
                .ResolveProductQtyToOrder(caseProduct.ProductID, 0, new List<ProductCommittedQuantitySum>()));
        }
    }
}
