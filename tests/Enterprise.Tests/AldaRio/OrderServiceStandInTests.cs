using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Configuration;
using System.Linq;
using AldaRio.Implementation;
using AldaRio.Interfaces;
using AldaRio.Model;
using AxisConstantLibrary;
using OrderImporter;
using Xunit;
using OrderServiceStandIn = ZenlaNexWebService.OrderService;

namespace Enterprise.Tests.AldaRio
{
    /// <summary>
    /// AldaRio.Implementation's ZenlaNexService, resolved through its MEF export, against the order-service stand-in
    /// started at the client's own QA endpoint setting (test credentials take that endpoint).
    /// </summary>
    public class OrderServiceStandInTests : IDisposable
    {
        private readonly IDisposable _server = ZenlaNexWebService.Program.Start(
            ConfigurationManager.AppSettings[ZenlaNexWCF.ZenlaNexEndpointForQATestingKey],
            new OrderServiceStandIn(new Dictionary<string, string> { { "C1001", "secret" } }));

        public void Dispose()
        {
            // xUnit calls Dispose once per test instance, so each test's server is stopped when
            // that test ends.
            _server.Dispose();
        }

        private static IZenlaNexService ResolveService()
        {
            // Each call builds its own container from the assembly holding ZenlaNexService, so the
            // service comes only through its MEF export.
            using (var container = new CompositionContainer(new AssemblyCatalog(typeof(ZenlaNexService).Assembly)))
            {
                return container.GetExportedValue<IZenlaNexService>();
            }
        }

        private static IZenlaNexCredentials Credentials(string password)
        {
            return new ZenlaNexCredentials { CustomerId = "C1001", Password = password, TestEndPoint = true };
        }

        [Fact]
        public void PlacedOrderComesBackAsItsAcknowledgementAndAsn()
        {
            var order = new Order
            {
                orderHeader = new OrderHeader { PONumber = "PO-5001", shipToAcct = "S01", shipToMthd = ZenlaNexWCF.ShipMethodFedExGround },
                orderDetails = new[]
                {
                    new OrderDetail { UPC = "012345678905", acsItemID = "AB-100", acsItemDesc = "Cleaning kit", orderQty = 3 },
                    new OrderDetail { UPC = "098765432109", acsItemID = "AB-200", acsItemDesc = "Bore brush", orderQty = 1 }
                }
            };

            var submitted = ResolveService().SubmitOrder(Credentials("secret"), new POSubmitResponse { Order = order });
            Assert.Equal(ErrorCodes.Success, submitted.ErrorCode);
            Assert.Contains(ZenlaNexWCF.OrderReceived, submitted.OrderResponse.message);

            var again = ResolveService().SubmitOrder(Credentials("secret"), new POSubmitResponse { Order = order });
            Assert.Equal(ErrorCodes.DuplicatePO, again.ErrorCode);

            // The acknowledgement echoes the PO and the customer id and stamps the order with
            // today's date as an int. Its details keep the submitted order and quantities, for
            // example AB-100 with 3 units.
            var acknowledgement = Assert.Single(ResolveService().GetOrderAck(Credentials("secret"), "PO-5001").Acknowledgements);
            Assert.Equal("PO-5001", acknowledgement.ackOrderHeader.PONumber);
            Assert.Equal("C1001", acknowledgement.ackOrderHeader.acsAcctID);
            Assert.Equal(DateTime.Today, Axis.Shared.Common.Helpers.DateUtilities.IntToDate(acknowledgement.ackOrderHeader.orderPlaced.Value));
            Assert.Equal(new[] { "AB-100:3", "AB-200:1" }, acknowledgement.ackOrderDetail.Select(d => d.acsItemID + ":" + d.orderQty));
            Assert.Equal("012345678905", acknowledgement.ackOrderDetail[0].UPC);

            // One ASN holding one carton, whose ship quantities equal the ordered ones: 3 for the
            // first UPC and 1 for the second.
            var asn = Assert.Single(ResolveService().GetOrderAsn(Credentials("secret"), "PO-5001").asn);
            Assert.Equal(new[] { "012345678905:3", "098765432109:1" }, asn.ASNCartons.Single().ASNCtnContents.Select(c => c.UPC + ":" + c.shipQty));

            // A PO that was never submitted reports RequestedOrderNotFound rather than an empty
            // list.
            var missing = ResolveService().GetOrderAck(Credentials("secret"), "PO-9999");
            Assert.Equal(ErrorCodes.RequestedOrderNotFound, missing.ErrorCode);
        }

        [Fact]
        public void ConnectionTestReportsBadCredentialsAndListsCarriersForGoodOnes()
        {
            // A wrong password yields InvalidUsernameOrPassword and leaves Carriers null.
            var refused = ResolveService().GetCarrierCodes(Credentials("wrong"));
            Assert.Equal(ErrorCodes.InvalidUsernameOrPassword, refused.ErrorCode);
            Assert.Null(refused.Carriers);

            var listed = ResolveService().GetCarrierCodes(Credentials("secret"));
            Assert.Equal(ErrorCodes.Success, listed.ErrorCode);
            // Each carrier is listed as "Code: <code>, Name: <name>".
            Assert.Contains("Code: " + ZenlaNexWCF.ShipMethodFedExGround + ", Name: FedExGround", listed.CarrierCodes);
        }
    }
}
