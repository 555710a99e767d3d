/*
 * Saves a vendor with a WCF submit method and two products, starts the order web service, and
 * submits an order for both products. It then processes that vendor's acknowledgements while the
 * service is still running. Finally it reads the purchase order created on the store database and
 * checks its number, vendor, acknowledged quantities and the stored acknowledgement's account.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using AldaRio.Implementation;
using AldaRio.Interfaces;
using AldaRio.Model;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Acknowledgement;
using AxisConstantLibrary;
using Enterprise.Tests.DataLayer;
using OrderImporter;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// An order placed at the order-service stand-in comes back through AxisBusinessService.Implementation's web
    /// acknowledgement route: the retrieval asks AldaRio.Implementation's client for the day's acknowledgements,
    /// AxisDataConversion.Implementation's SOAP acknowledgement converter turns each into the store's acknowledgement,
    /// and the purchase order is split and acknowledged on the store database.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class ZenlaNexAcknowledgementTests
    {
        private readonly StoreDatabase _store;

        public ZenlaNexAcknowledgementTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        [Fact]
        public void PlacedOrderIsAcknowledgedThroughTheConverterOnTheStoreDatabase()
        {
            Vendor vendor;
            Product rounds, brush;
            using (var db = new TALLARIOEntities())
            {
                StoreRows.StoreAddress(db, _store);
                vendor = db.Vendors.Add(new Vendor { VendorName = "FenveNor Distribution", VendorTerms = "Net 30" }.InStore(_store));
                // The method's login is the same account that the service accepts and that the
                // credentials below send.
                var method = new ElectronicMethod
                {
                    MethodType = (int)ElectronicMethodType.WCF,
                    MethodName = ElectronicMethodName.FENVENOR_PURCHASEORDER_WCF,
                    CommunicationSettings = "<WCF LOGIN=\"C3001\" PASSWORD=\"secret\" TEST=\"true\" />"
                };
                // The map ties the method to the vendor as its SubmitPO interface.
                db.VendorElectronicMethodTypeMaps.Add(new VendorElectronicMethodTypeMap { Vendor = vendor, ElectronicMethod = method, InterfaceType = (int)InterfaceType.SubmitPO });
                // These UPCs are the ones in the order details, so each acknowledged line can be
                // matched back to one of these products.
                rounds = db.Products.Add(StoreRows.Product(_store, "012345678905", 20m, 11.25m));
                brush = db.Products.Add(StoreRows.Product(_store, "098765432109", 5m, 1.10m));
                db.SaveChanges();
            }

            // The endpoint address comes from app settings, and the service is given one account.
            // Disposing the result stops the service after the acknowledgements are processed.
            using (ZenlaNexWebService.Program.Start(
                ConfigurationManager.AppSettings[ZenlaNexWCF.ZenlaNexEndpointForQATestingKey],
                new ZenlaNexWebService.OrderService(new Dictionary<string, string> { { "C3001", "secret" } })))
            {
                var order = new Order
                {
                    orderHeader = new OrderHeader { PONumber = "PO-7001", shipToAcct = "S01", shipToMthd = ZenlaNexWCF.ShipMethodFedExGround },
                    orderDetails = new[]
                    {
                        new OrderDetail { UPC = "012345678905", acsItemID = "AB-100", acsItemDesc = "Rounds", orderQty = 3 },
                        new OrderDetail { UPC = "098765432109", acsItemID = "AB-200", acsItemDesc = "Bore brush", orderQty = 1 }
                    }
                };
                var credentials = new ZenlaNexCredentials { CustomerId = "C3001", Password = "secret", TestEndPoint = true };
                // The order must be accepted before any acknowledgement exists to retrieve.
                Assert.Equal(ErrorCodes.Success, _store.Locator.GetInstance<IZenlaNexService>().SubmitOrder(credentials, new POSubmitResponse { Order = order }).ErrorCode);

                // This runs inside the using block because retrieval calls the running service.
                _store.Locator.GetInstance<IElectronicOrderAcknowledgement>().ProcessAcknowledgements(vendor.VendorID);
            }

            using (var db = new TALLARIOEntities())
            {
                // The expected purchase order number is the submitted PO number, then "--", then
                // the ship-via value converted from the order's ship method.
                var shipVia = Axis.Shared.Common.Helpers.ZenlaNexPONumberHelper.ConvertShipMethodToShipVia(ZenlaNexWCF.ShipMethodFedExGround);
                var acknowledged = db.PurchaseOrders.Include("PurchaseOrderDetails").Single(po => po.ZenlaNexPurchaseOrderNumber == "PO-7001");
                Assert.Equal("PO-7001--" + shipVia, acknowledged.PurchaseOrderNumber);
                Assert.Equal(vendor.VendorID, acknowledged.VendorID);
                // Ordering by ProductID gives a fixed order for the comparison. Each line expects
                // its acknowledged quantity to equal the quantity ordered, 3 and 1.
                Assert.Equal(new[] { rounds.ProductID + ":3", brush.ProductID + ":1" },
                    acknowledged.PurchaseOrderDetails.OrderBy(d => d.ProductID).Select(d => d.ProductID + ":" + d.QtyAcknowledged));
                // The stored acknowledgement keeps the account the order was submitted under.
                Assert.Equal("C3001", db.ZenlaNexAcknowledgements.Single(a => a.PurchaseOrderNumber == "PO-7001").AccountId);
            }
        }
    }
}
