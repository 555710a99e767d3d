// Stand-in for the distributor's order web service (the server side of AldaRio's ZenlaNexWebServiceServicePortType,
// which AldaRio.Implementation's ZenlaNexService calls). It keeps, in memory, the orders each account places and
// answers them back as acknowledgements and ASNs: every line ordered is allocated and shipped in one carton on the day
// it is placed. Its replies and faults use the texts the client reads (AxisConstantLibrary's ZenlaNexWCF); unknown
// credentials fault "Invalid Username".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using AldaRio.Service.Service;
using AxisConstantLibrary;
using OrderImporter;

namespace ZenlaNexWebService
{
    public class OrderService : ZenlaNexWebServiceServicePortType
    {
        private class PlacedOrder
        {
            public string CustomerId;
            public int OrderNumber;
            public DateTime Placed;
            public Order Order;
            public bool AcknowledgementSent;
            public bool AsnSent;
        }

        private readonly IDictionary<string, string> _accounts;
        private readonly List<PlacedOrder> _orders = new List<PlacedOrder>();
        private readonly object _lock = new object();

        /// <param name="accounts">Customer id to password of the accounts the service knows.</param>
        public OrderService(IDictionary<string, string> accounts)
        {
            _accounts = accounts;
        }

        private void CheckCredentials(string customerId, string password)
        {
            string known;
            if (customerId == null || !_accounts.TryGetValue(customerId, out known) || known != password)
            {
                throw new FaultException(ZenlaNexWCF.InvalidUsername);
            }
        }

        public PlaceOrdersResponse PlaceOrders(PlaceOrdersRequest request)
        {
            CheckCredentials(request.AcsCustID, request.AcsOPSPwd);
            lock (_lock)
            {
                return new PlaceOrdersResponse((request.Orders ?? new Order[0]).Select(order => Place(request.AcsCustID, order)).ToArray());
            }
        }

        private OrderResponse Place(string customerId, Order order)
        {
            var poNumber = order.orderHeader?.PONumber;
            if (string.IsNullOrWhiteSpace(poNumber) || order.orderDetails == null || order.orderDetails.Length == 0)
            {
                return new OrderResponse { PONumber = poNumber, message = ZenlaNexWCF.SubmitError + ": no PO# or no lines" };
            }
            if (_orders.Any(o => o.CustomerId == customerId && o.Order.orderHeader.PONumber == poNumber))
            {
                return new OrderResponse { PONumber = poNumber, message = "PO# " + poNumber + " " + ZenlaNexWCF.DuplicatePO };
            }
            var placed = new PlacedOrder { CustomerId = customerId, OrderNumber = _orders.Count + 1, Placed = DateTime.Now, Order = order };
            _orders.Add(placed);
            return new OrderResponse { PONumber = poNumber, confID = placed.OrderNumber.ToString(), message = ZenlaNexWCF.OrderReceived };
        }

        /// <summary>
        /// The account's orders that <paramref name="select"/> keeps; none faults with <paramref name="noneMessage"/>.
        /// </summary>
        private List<PlacedOrder> Find(string customerId, string password, Func<PlacedOrder, bool> select, string noneMessage)
        {
            CheckCredentials(customerId, password);
            lock (_lock)
            {
                var found = _orders.Where(o => o.CustomerId == customerId && select(o)).ToList();
                if (found.Count == 0)
                {
                    throw new FaultException(noneMessage);
                }
                return found;
            }
        }

        private static Func<PlacedOrder, bool> PlacedBetween(string start, string end)
        {
            var from = DateTime.ParseExact(start, ZenlaNexWCF.SolbenorDateFormat, CultureInfo.InvariantCulture);
            var to = DateTime.ParseExact(end, ZenlaNexWCF.SolbenorDateFormat, CultureInfo.InvariantCulture);
            return o => o.Placed >= from && o.Placed < to;
        }

        public GetOrderAckResponse GetOrderAck(GetOrderAckRequest request)
        {
            var orders = Find(request.ACSCUSTID, request.ACSOPSPWD, o => o.Order.orderHeader.PONumber == request.PONUMBER, ZenlaNexWCF.OrderNotFound);
            return new GetOrderAckResponse(orders.Select(Acknowledgement).ToArray());
        }

        public GetOrderAckTimeResponse GetOrderAckTime(GetOrderAckTimeRequest request)
        {
            var orders = Find(request.ACSCUSTID, request.ACSOPSPWD, PlacedBetween(request.ACSSTRDTS, request.ACSENDDTS), ZenlaNexWCF.NoAckForTimeframe);
            return new GetOrderAckTimeResponse(orders.Select(Acknowledgement).ToArray());
        }

        public GetOrderACKnewResponse GetOrderACKnew(GetOrderACKnewRequest request)
        {
            var orders = Find(request.AcsCustID, request.AcsOPSPwd, o => !o.AcknowledgementSent, ZenlaNexWCF.NoAckAvailable);
            orders.ForEach(o => o.AcknowledgementSent = true);
            return new GetOrderACKnewResponse(orders.Select(Acknowledgement).ToArray());
        }

        public GetOrderAsnResponse GetOrderAsn(GetOrderAsnRequest request)
        {
            var orders = Find(request.AcsCustID, request.AcsOPSPwd, o => o.Order.orderHeader.PONumber == request.PONumber, ZenlaNexWCF.OrderNotFound);
            return new GetOrderAsnResponse(orders.Select(Asn).ToArray());
        }

        public GetOrderAsnTimeResponse GetOrderAsnTime(GetOrderAsnTimeRequest request)
        {
            var orders = Find(request.ACSCUSTID, request.ACSOPSPWD, PlacedBetween(request.ACSSTRDTS, request.ACSENDDTS), ZenlaNexWCF.NoAsnForTimeframe);
            return new GetOrderAsnTimeResponse(orders.Select(Asn).ToArray());
        }

        public GetOrderAsnNewResponse GetOrderAsnNew(GetOrderAsnNewRequest request)
        {
            var orders = Find(request.AcsCustID, request.AcsOPSPwd, o => !o.AsnSent, ZenlaNexWCF.NoAsnAvailable);
            orders.ForEach(o => o.AsnSent = true);
            return new GetOrderAsnNewResponse(orders.Select(Asn).ToArray());
        }

        /// <summary>
        /// The ship methods the client knows (AxisConstantLibrary's ShipMethod* codes), named after their constants.
        /// </summary>
        public GetCarrierCodesResponse GetCarrierCodes(GetCarrierCodesRequest request)
        {
            CheckCredentials(request.AcsCustID, request.AcsOPSPwd);
            const string prefix = "ShipMethod";
            return new GetCarrierCodesResponse(typeof(ZenlaNexWCF).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.Name.StartsWith(prefix))
                .Select(f => new Carrier { carrierCode = (string)f.GetValue(null), carrierName = f.Name.Substring(prefix.Length) })
                .ToArray());
        }

        /// <summary>
        /// The order errors this service answers with.
        /// </summary>
        public Errors GetErrorCodes(string AcsCustID, string AcsOPSPwd)
        {
            CheckCredentials(AcsCustID, AcsOPSPwd);
            var texts = new[] { ZenlaNexWCF.SubmitError, ZenlaNexWCF.DuplicatePO, ZenlaNexWCF.OrderNotFound, ZenlaNexWCF.NoAckAvailable, ZenlaNexWCF.NoAsnAvailable };
            return new Errors { orderError = texts.Select((text, i) => new OrderError { orderErrorCode = (i + 1).ToString(), orderErrorText = text }).ToArray() };
        }

        private static Acknowledgments Acknowledgement(PlacedOrder placed)
        {
            var header = placed.Order.orderHeader;
            return new Acknowledgments
            {
                ackOrderHeader = new AckHeader
                {
                    PONumber = header.PONumber,
                    acsAcctID = placed.CustomerId,
                    acsOrder = placed.OrderNumber,
                    acsOrderSpecified = true,
                    acsOrdts = placed.Placed.ToString(ZenlaNexWCF.SolbenorDateFormat),
                    acsShipID = header.shipToAcct,
                    shipToId = header.shipToAcct,
                    shipToMthd = header.shipToMthd,
                    confID = placed.OrderNumber.ToString(),
                    orderPlaced = int.Parse(placed.Placed.ToString("yyyyMMdd")),
                    orderPlacedSpecified = true
                },
                ackOrderDetail = placed.Order.orderDetails.Select(line => new AckDetail
                {
                    UPC = line.UPC,
                    acsItemID = line.acsItemID,
                    acsItemDesc = line.acsItemDesc,
                    orderQty = line.orderQty,
                    orderQtySpecified = true,
                    allocQty = line.orderQty,
                    allocQtySpecified = true,
                    shipMthd = header.shipToMthd
                }).ToArray()
            };
        }

        private static ASN Asn(PlacedOrder placed)
        {
            var header = placed.Order.orderHeader;
            return new ASN
            {
                ASNHeader = new AsnHeader
                {
                    confID = placed.OrderNumber.ToString(),
                    acsOrder = placed.OrderNumber,
                    acsOrderSpecified = true,
                    acsAcctID = placed.CustomerId,
                    acsShipID = header.shipToAcct,
                    PONumber = header.PONumber,
                    shipMthd = header.shipToMthd,
                    shpToName = header.shipToName,
                    shpToAdr1 = header.shipToAddr,
                    shpToAdr2 = header.shipToAddr2,
                    shpToCity = header.shipToCity,
                    shpToStat = header.shipToState,
                    shipToZip = header.shipToZip,
                    shipDate = placed.Placed.ToString("yyyy-MM-dd"),
                    totASNCtn = 1,
                    totASNCtnSpecified = true
                },
                ASNCartons = new[]
                {
                    new ASNCartons
                    {
                        ASNCartonID = "1",
                        ASNCtnContents = placed.Order.orderDetails.Select(line => new ASNCartonItem
                        {
                            acsItemID = line.acsItemID,
                            acsItemDesc = line.acsItemDesc,
                            UPC = line.UPC,
                            shipQty = line.orderQty,
                            shipQtySpecified = true
                        }).ToArray()
                    }
                }
            };
        }
    }
}
