/*
 * Wraps a generated SOAP client for an order web service behind IZenlaNexService, and turns
 * service faults into ErrorCode and ErrorMessage values on response objects instead of throwing
 * them. Every remote public method follows the same sequence: SetupClient validates the
 * credentials and builds a fresh client into _client, the single remote call runs inside a try,
 * _client.Close runs, and any exception message is matched against known fragments by the Evaluate
 * helper for that response type. The credentials object passed in is used as the error carrier,
 * and its ErrorCode decides whether the remote call happens at all. Two GetOrder overloads that
 * take a file name skip the service and deserialize canned XML instead.
 */
using System;
using System.ComponentModel.Composition;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Axis.Shared.Common.Helpers;
using AldaRio.Interfaces;
using AldaRio.Model;
using AldaRio.Service.Service;
using OrderImporter;

namespace AldaRio.Implementation {
    /// <summary>
    /// MEF export with NonShared creation, so each import gets its own instance and its own _client
    /// and _requestedOrder; within one instance these fields are overwritten on every call, so
    /// concurrent calls on the same instance would share them.
    /// </summary>
    [Export(typeof(IZenlaNexService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ZenlaNexService : IZenlaNexService {
        /// <summary>
        /// Set only by GetOrderAsn(credentials, purchaseOrderNumber) and read only when building
        /// the order-not-found message for ASN requests, so after other ASN calls it still holds
        /// the previous value or null.
        /// </summary>
        private string _requestedOrder;
        /// <summary>
        /// Rebuilt by SetupClient on every public remote call and closed at the end of that call;
        /// it is null after a failed test-endpoint probe.
        /// </summary>
        private ZenlaNexWebServiceServicePortTypeClient _client;

        /// <summary>
        /// Produces a 14-digit string, year first, with a 24-hour clock and no separators; for
        /// example 9:05:03 PM ends in "210503". The DateTime is formatted as given, with no
        /// time-zone conversion.
        /// </summary>
        private string ConvertToSolbenorDateFormat(DateTime dateTime) {
            return dateTime.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// Returns both the raw carrier array and a text listing with one "Code: ..., Name: ... "
        /// line per carrier, each ending in a newline.
        /// </summary>
        public ICarrierResponse GetCarrierCodes(IZenlaNexCredentials credentials) {
            ICarrierResponse carrierResponse = new CarrierResponse();
            IZenlaNexCredentials orderCredentials = credentials;
            // SetupClient writes any setup failure into the same credentials object, so the
            // ErrorCode check below sees both validation and connection failures.
            orderCredentials = SetupClient(orderCredentials);

            if (orderCredentials.ErrorCode == ErrorCodes.Success) {
                try {
                    StringBuilder stringBuilder = new StringBuilder();
                    carrierResponse.Carriers = _client.GetCarrierCodes(orderCredentials.CustomerId, orderCredentials.Password);
                    // If the service returns a null array, this loop throws, and the catch reports
                    // it as a RequestError carrying the exception text.
                    foreach (var carrier in carrierResponse.Carriers) {
                        stringBuilder.Append(string.Format("Code: {0}, Name: {1} \n", carrier.carrierCode, carrier.carrierName));
                    }
                    carrierResponse.CarrierCodes = stringBuilder.ToString();
                }
                catch (Exception ex) {
                    // Only this method uses the generic request evaluator, which distinguishes
                    // invalid credentials from everything else.
                    orderCredentials = EvaluateRequestExceptionMessage(ex.Message, orderCredentials);
                    carrierResponse.ErrorCode = orderCredentials.ErrorCode;
                    carrierResponse.ErrorMessage = orderCredentials.ErrorMessage;
                }
                // Runs after both success and a caught fault, because setup succeeded and a client
                // exists in either case.
                _client.Close();
            }
            else {
                carrierResponse.ErrorCode = orderCredentials.ErrorCode;
                carrierResponse.ErrorMessage = orderCredentials.ErrorMessage;
            }
            return carrierResponse;
        }

        /// <summary>
        /// Builds an HTTP client for one candidate endpoint and probes it with GetErrorCodes. It
        /// returns false only when the probe fails for a reason other than bad credentials. A
        /// credential failure returns true (the endpoint answered) but still nulls _client, which
        /// stops SetupClient from trying the other endpoints and leaves the invalid-credentials
        /// error in place.
        /// </summary>
        private bool BuildTestClient(string endpointAddress, IZenlaNexCredentials zenlaNexCredentials) {
            bool endpointReachable = true;
            try {
                var endpointBinding = new BasicHttpBinding();
                // Int32.MaxValue, so the binding itself imposes no practical limit on reply size.
                endpointBinding.MaxReceivedMessageSize = 2147483647;
                // TimeSpan(days, hours, minutes, seconds): a five-minute send timeout.
                endpointBinding.SendTimeout = new TimeSpan(0,0,5,0);
                _client = new ZenlaNexWebServiceServicePortTypeClient(endpointBinding, new EndpointAddress(endpointAddress));
                //this test guarantees the endpoint is available
                _client.GetErrorCodes(zenlaNexCredentials.CustomerId, zenlaNexCredentials.Password);
            }
            catch (Exception ex) {
                // The probe reports bad credentials only through the exception text, so a
                // substring match is the only way to tell them apart from an unreachable host.
                if(ex.Message.Contains(AxisConstantLibrary.ZenlaNexWCF.InvalidUsername)){
                    zenlaNexCredentials.ErrorCode = ErrorCodes.InvalidUsernameOrPassword;
                    zenlaNexCredentials.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.InvalidCredentialsMessage;
                }
                else {
                    endpointReachable = false;
                    zenlaNexCredentials.ErrorCode = ErrorCodes.ServiceClientNotAvailable;
                    zenlaNexCredentials.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.ClientNotOpenMessage;
                }
                // Cleared on both failure kinds, so SetupClient can use a non-null _client as the
                // sign that some probe succeeded.
                _client = null;
            }
            return endpointReachable;
        }

        /// <summary>
        /// Returns null when the appSettings key is absent, which SetupClient treats the same as an
        /// empty value.
        /// </summary>
        private string GetQAEndpointFromConfig() {
            return ConfigurationManager.AppSettings["ZenlaNexEndpointForQATesting"];
        }

        /// <summary>
        /// Validates the credentials, then either probes test endpoints in order (configured
        /// endpoint first, then two fixed ones) or builds an HTTPS client for the fixed production
        /// endpoint without probing. On the production path the ErrorCode is never reset, so a
        /// success result depends on the caller passing credentials whose ErrorCode is already
        /// Success.
        /// </summary>
        private IZenlaNexCredentials SetupClient(IZenlaNexCredentials credentials) {
            IZenlaNexCredentials orderCredentials = credentials;
            orderCredentials = CheckCredentials(orderCredentials);
            if (orderCredentials.ErrorCode == ErrorCodes.Success) {
                try {
                    // TestEndPoint picks the plain-HTTP QA path, where each candidate is contacted
                    // before use.
                    if (orderCredentials.TestEndPoint) {
                        bool testEndPointSuccess = false;
                        string endPoint = GetQAEndpointFromConfig();
                        if (!string.IsNullOrEmpty(endPoint)) {
                            testEndPointSuccess = BuildTestClient(endPoint, orderCredentials);
                        }
                        // A fallback runs only when the previous probe reported the host
                        // unreachable; a credential rejection counts as reachable and ends the
                        // chain.
                        if (!testEndPointSuccess) {
                            testEndPointSuccess = BuildTestClient("http://qa-orders.example:80/cgi-bin/jsmproxy.exe?ZenlaNexWebService", orderCredentials);
                        }
                        if (!testEndPointSuccess)
                        {
                            testEndPointSuccess = BuildTestClient("http://qa-orders.example:81/cgi-bin/jsmproxy.exe?ZenlaNexWebService", orderCredentials);
                        }

                        // An earlier failed probe may have left ServiceClientNotAvailable on the
                        // credentials, so a later successful probe must clear it here. For
                        // example, if the configured endpoint is down and the first fixed one
                        // answers, the error from the first probe is replaced with Success.
                        if (_client != null) {
                            orderCredentials.ErrorCode = ErrorCodes.Success;
                            orderCredentials.ErrorMessage = string.Empty;
                        }
                    }
                    else {
                        // The production path uses an HTTPS binding with the same size and timeout
                        // limits as the test client, but it does not make a probe call, so an
                        // unreachable host only shows up when the first real request fails.
                        var endpointBinding = new BasicHttpsBinding();
                        endpointBinding.MaxReceivedMessageSize = 2147483647;
                        endpointBinding.SendTimeout = new TimeSpan(0, 0, 5, 0);

                        _client = new ZenlaNexWebServiceServicePortTypeClient(endpointBinding, new EndpointAddress("https://orders.example/cgi-bin/jsmproxy.exe?ZenlaNexWebService"));
                    }
                }
                catch (Exception) {
                    // Reached only if building the binding or client throws; probe failures are
                    // caught inside BuildTestClient.
                    orderCredentials.ErrorCode = ErrorCodes.ServiceClientNotAvailable;
                    orderCredentials.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.ClientNotOpenMessage;
                }
            }
            return orderCredentials;
        }

        /// <summary>
        /// Checks CustomerId before Password, so when both are empty only the missing-username
        /// error is reported. When both are present, the ErrorCode is left as it arrived.
        /// </summary>
        private IZenlaNexCredentials CheckCredentials(IZenlaNexCredentials credentials) {
            IZenlaNexCredentials orderCredentials = credentials;
            if (string.IsNullOrEmpty(orderCredentials.CustomerId)) {
                orderCredentials.ErrorCode = ErrorCodes.UserNameWasNotProvided;
                orderCredentials.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.CustIdNotPassedMessage;
            }
            else if (string.IsNullOrEmpty(orderCredentials.Password)) {
                orderCredentials.ErrorCode = ErrorCodes.PasswordWasNotProvided;
                orderCredentials.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.PasswordNotPassedMessage;
            }
            return orderCredentials;
        }

        /// <summary>
        /// The caller's Order object is changed in place: its header codes are overwritten before
        /// it is sent, and the reply is stored on the same response object that is returned.
        /// </summary>
        public IPOSubmitResponse SubmitOrder(IZenlaNexCredentials credentials, IPOSubmitResponse po) {
            IPOSubmitResponse poResponse = po;
            IZenlaNexCredentials orderCredentials = credentials;
            orderCredentials = SetupClient(orderCredentials);
            if (orderCredentials.ErrorCode == ErrorCodes.Success) {
                try {                    
                    // The service takes an array; only one order is sent, and only the first reply
                    // element is read.
                    Order[] orders = new Order[1];
                    orders[0] = poResponse.Order;
                    // These two header values are forced on every submission, whatever the caller
                    // set.
                    orders[0].orderHeader.sourceCode = "CL";
                    orders[0].orderHeader.xactType = "RE";
                    var orderResponses = _client.PlaceOrders(orderCredentials.CustomerId, orderCredentials.Password, orders);
                    poResponse.OrderResponse = orderResponses[0];
                    // Even a reply that does not throw is screened, because the service reports
                    // rejections such as duplicates in the reply message text.
                    poResponse = EvaluateSubmitExceptionMessage(poResponse.OrderResponse.message, poResponse);                                       
                }
                catch (Exception ex) {
                    // Exception text goes through the same screen, so a fault mentioning invalid
                    // credentials and a reply saying the same map to the same code.
                    poResponse = EvaluateSubmitExceptionMessage(ex.Message, poResponse);
                }
                _client.Close();
            }
            else {
                poResponse.ErrorCode = orderCredentials.ErrorCode;
                poResponse.ErrorMessage = orderCredentials.ErrorMessage;
            }
            return poResponse;
        }

        /// <summary>
        /// Maps a reply or fault message to a submit error. A message containing the order-received
        /// marker leaves the existing ErrorCode untouched. A null message throws here; from the try
        /// block that is caught by SubmitOrder and re-evaluated with the NullReferenceException
        /// text.
        /// </summary>
        private IPOSubmitResponse EvaluateSubmitExceptionMessage(string message, IPOSubmitResponse po) {
            IPOSubmitResponse poResponse = po;
            
            // Checked first, so a credential rejection wins even if the message also contains the
            // order-received marker.
            if (message.Contains(AxisConstantLibrary.ZenlaNexWCF.InvalidUsername)) {
                poResponse.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.InvalidCredentialsMessage;
                poResponse.ErrorCode = ErrorCodes.InvalidUsernameOrPassword;
            }
            else if(!message.Contains(AxisConstantLibrary.ZenlaNexWCF.OrderReceived)) {
                if (message.Contains(AxisConstantLibrary.ZenlaNexWCF.DuplicatePO)) {
                    poResponse.ErrorMessage = message;
                    poResponse.ErrorCode = ErrorCodes.DuplicatePO;
                }
                else {
                    poResponse.ErrorMessage = message;
                    poResponse.ErrorCode = ErrorCodes.OrderCouldNotBeSubmitted;
                }
            }       	
            return poResponse;
        }

        /// <summary>
        /// Sends both bounds in the compact date format; no ordering check is made between
        /// startDate and endDate.
        /// </summary>
        public IAcknowledgementResponse GetOrderAckTime(IZenlaNexCredentials credentials, DateTime startDate, DateTime endDate) {
            IAcknowledgementResponse acknowledgementResponse = new AcknowledgementResponse();
            IZenlaNexCredentials orderCredentials = credentials;
            orderCredentials = SetupClient(orderCredentials);
            if(orderCredentials.ErrorCode == ErrorCodes.Success) {
                try {
                    acknowledgementResponse.Acknowledgements = _client.GetOrderAckTime(orderCredentials.CustomerId, orderCredentials.Password, ConvertToSolbenorDateFormat(startDate), ConvertToSolbenorDateFormat(endDate));
                }
                catch(Exception ex) {
                    acknowledgementResponse = EvaluateAcknowledgementExceptionMessage(ex.Message, acknowledgementResponse);
                }
                _client.Close();
            }
            else {
                acknowledgementResponse.ErrorMessage = orderCredentials.ErrorMessage;
                acknowledgementResponse.ErrorCode = orderCredentials.ErrorCode;
            }
            
            return acknowledgementResponse;
        }

        /// <summary>
        /// Test path that reads an Acknowledgments array from an XML file and stamps the requested
        /// PO number onto every header, so canned data matches any order asked for. A missing or
        /// malformed file throws to the caller rather than producing an ErrorCode.
        /// </summary>
        public IAcknowledgementResponse GetOrderAck(string purchaseOrderNumber, string testAckXMLFilename) {
            var deserializer = new System.Xml.Serialization.XmlSerializer(typeof(Acknowledgments[]));
            var sr = new System.IO.StreamReader(testAckXMLFilename);			
            Acknowledgments[] acknowledgements = (Acknowledgments[])deserializer.Deserialize(sr);
            // Each entry needs a non-null ackOrderHeader, or this assignment throws.
            acknowledgements.Foreach(t => t.ackOrderHeader.PONumber = purchaseOrderNumber);
            sr.Close();
            return new AcknowledgementResponse {
                Acknowledgements = acknowledgements
            };
        }

        /// <summary>
        /// Looks up acknowledgements for one purchase order. Unlike the ASN counterpart, it does
        /// not record the PO number, because the acknowledgement evaluator uses a fixed not-found
        /// message.
        /// </summary>
        public IAcknowledgementResponse GetOrderAck(IZenlaNexCredentials credentials, string purchaseOrderNumber) {
            IAcknowledgementResponse acknowledgementResponse = new AcknowledgementResponse();
            IZenlaNexCredentials orderCredentials = credentials;
            orderCredentials = SetupClient(orderCredentials);
            if (orderCredentials.ErrorCode == ErrorCodes.Success) {
                try {
                    acknowledgementResponse.Acknowledgements = _client.GetOrderAck(orderCredentials.CustomerId, orderCredentials.Password, purchaseOrderNumber);
                }
                catch (Exception ex) {
                    acknowledgementResponse = EvaluateAcknowledgementExceptionMessage(ex.Message, acknowledgementResponse);                    
                }
                _client.Close();
            }
            else {
                acknowledgementResponse.ErrorCode = orderCredentials.ErrorCode;
                acknowledgementResponse.ErrorMessage = orderCredentials.ErrorMessage;
            }

            return acknowledgementResponse;
        }

        /// <summary>
        /// Takes no date or PO filter; which acknowledgements come back is decided by the service.
        /// </summary>
        public IAcknowledgementResponse GetOrderAckNew(IZenlaNexCredentials credentials) {
            IAcknowledgementResponse acknowledgementResponse = new AcknowledgementResponse();
            IZenlaNexCredentials orderCredentials = credentials;
            orderCredentials = SetupClient(orderCredentials);
            if (orderCredentials.ErrorCode == ErrorCodes.Success) {
                try {
                    acknowledgementResponse.Acknowledgements = _client.GetOrderACKnew(orderCredentials.CustomerId, orderCredentials.Password);
                }
                catch (Exception ex) {
                    acknowledgementResponse = EvaluateAcknowledgementExceptionMessage(ex.Message, acknowledgementResponse);
                }
                _client.Close();
            }
            else {
                acknowledgementResponse.ErrorCode = orderCredentials.ErrorCode;
                acknowledgementResponse.ErrorMessage = orderCredentials.ErrorMessage;
            }

            return acknowledgementResponse;
        }

        /// <summary>
        /// Same date handling as GetOrderAckTime, with faults mapped by the ASN evaluator.
        /// </summary>
        public IASNResponse GetOrderAsnTime(IZenlaNexCredentials credentials, DateTime startDate, DateTime endDate) {
            IASNResponse asnResponse = new ASNResponse();
            IZenlaNexCredentials orderCredentials = credentials;
            orderCredentials = SetupClient(orderCredentials);
            if (orderCredentials.ErrorCode == ErrorCodes.Success) {
                try {
                    asnResponse.asn = _client.GetOrderAsnTime(orderCredentials.CustomerId, orderCredentials.Password, ConvertToSolbenorDateFormat(startDate), ConvertToSolbenorDateFormat(endDate));
                }
                catch(Exception ex) {
                    asnResponse = EvaluateAsnExceptionMessage(ex.Message, asnResponse);
                }
                _client.Close();
            }
            else {
                asnResponse.ErrorMessage = orderCredentials.ErrorMessage;
                asnResponse.ErrorCode = orderCredentials.ErrorCode;
            }
            
            return asnResponse;
        }

        /// <summary>
        /// Test path mirroring the acknowledgement file loader: it deserializes an ASN array and
        /// overwrites every ASNHeader.PONumber with the requested value.
        /// </summary>
        public IASNResponse GetOrderAsn(string purchaseOrderNumber, string testASNXMLFilename) {
            var deserializer = new System.Xml.Serialization.XmlSerializer(typeof(ASN[]));
            var sr = new System.IO.StreamReader(testASNXMLFilename);			
            ASN[] asns = (ASN[])deserializer.Deserialize(sr);
            asns.Foreach(t => t.ASNHeader.PONumber = purchaseOrderNumber);			
            sr.Close();
            return new ASNResponse{ asn = asns };
        }

        /// <summary>
        /// Stores the PO number before anything else, so the ASN evaluator can name it if the
        /// service reports the order as not found.
        /// </summary>
        public IASNResponse GetOrderAsn(IZenlaNexCredentials credentials, string purchaseOrderNumber) {
            _requestedOrder = purchaseOrderNumber;
            IASNResponse asnResponse = new ASNResponse();
            IZenlaNexCredentials orderCredentials = credentials;
            orderCredentials = SetupClient(orderCredentials);
            if (orderCredentials.ErrorCode == ErrorCodes.Success) {
                try {
                    asnResponse.asn = _client.GetOrderAsn(orderCredentials.CustomerId, orderCredentials.Password, purchaseOrderNumber);
                }
                catch (Exception ex) {
                    asnResponse = EvaluateAsnExceptionMessage(ex.Message, asnResponse);                    
                }
                _client.Close();
            }
            else {
                asnResponse.ErrorMessage = orderCredentials.ErrorMessage;
                asnResponse.ErrorCode = orderCredentials.ErrorCode;
            }
           
            return asnResponse;
        }
       
        /// <summary>
        /// Takes no date or PO filter and does not update _requestedOrder, so a not-found fault
        /// here reports whatever PO number the instance last stored.
        /// </summary>
        public IASNResponse GetOrderAsnNew(IZenlaNexCredentials credentials) {
            IASNResponse asnResponse = new ASNResponse();
            IZenlaNexCredentials orderCredentials = credentials;
            orderCredentials = SetupClient(orderCredentials);
            if (orderCredentials.ErrorCode == ErrorCodes.Success) {
                try {
                    asnResponse.asn = _client.GetOrderAsnNew(orderCredentials.CustomerId, orderCredentials.Password);
                }
                catch (Exception ex) {
                    asnResponse = EvaluateAsnExceptionMessage(ex.Message, asnResponse);
                }
                _client.Close();
            }
            else {
                asnResponse.ErrorMessage = orderCredentials.ErrorMessage;
                asnResponse.ErrorCode = orderCredentials.ErrorCode;
            }

            return asnResponse;
        }

        /// <summary>
        /// Any message that does not contain the invalid-username fragment becomes RequestError and
        /// keeps the raw message text.
        /// </summary>
        private IZenlaNexCredentials EvaluateRequestExceptionMessage(string message, IZenlaNexCredentials credentials) {
            IZenlaNexCredentials zenlaNexCredentials = credentials;
            if (message.Contains(AxisConstantLibrary.ZenlaNexWCF.InvalidUsername)) {
                zenlaNexCredentials.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.InvalidCredentialsMessage;
                zenlaNexCredentials.ErrorCode = ErrorCodes.InvalidUsernameOrPassword;
            }
            else {
                zenlaNexCredentials.ErrorMessage = message;
                zenlaNexCredentials.ErrorCode = ErrorCodes.RequestError;
            }
            return zenlaNexCredentials;
        }

        /// <summary>
        /// Checks fragments in a fixed order and stops at the first match. For example, a message
        /// containing both the no-acknowledgement-for-timeframe text and the invalid-username text
        /// yields NoAcknowledgementsForTimeFrame. Unmatched messages fall through to RequestError
        /// with the raw text.
        /// </summary>
        private IAcknowledgementResponse EvaluateAcknowledgementExceptionMessage(string message, IAcknowledgementResponse response) {
            IAcknowledgementResponse acknowledgementResponse = response;
            // For several cases the matched fragment itself becomes the error message, so callers
            // see the library constant rather than the full fault text.
            if(message.Contains(AxisConstantLibrary.ZenlaNexWCF.NoAckForTimeframe)) {
                acknowledgementResponse.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.NoAckForTimeframe;
                acknowledgementResponse.ErrorCode = ErrorCodes.NoAcknowledgementsForTimeFrame;
            }
            else if (message.Contains(AxisConstantLibrary.ZenlaNexWCF.InvalidUsername)) {
                acknowledgementResponse.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.InvalidCredentialsMessage;
                acknowledgementResponse.ErrorCode = ErrorCodes.InvalidUsernameOrPassword;
            }
            else if (message.Contains(AxisConstantLibrary.ZenlaNexWCF.OrderNotFound)) {
                acknowledgementResponse.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.OrderNotFound;
                acknowledgementResponse.ErrorCode = ErrorCodes.RequestedOrderNotFound;
            }
            else if (message.Contains(AxisConstantLibrary.ZenlaNexWCF.MaximumMessageSizeExceeded)) {
                acknowledgementResponse.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.MaximumMessageSizeExceededMessage;
                acknowledgementResponse.ErrorCode = ErrorCodes.MaxMessageSizeExceeded;
            }
            else if (message.Contains(AxisConstantLibrary.ZenlaNexWCF.NoAckAvailable)) {
                acknowledgementResponse.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.NoAckAvailable;
                acknowledgementResponse.ErrorCode = ErrorCodes.NoAcknowledgementsAvailable;
            }
            else if (message.Contains(AxisConstantLibrary.ZenlaNexWCF.MaxTimeout)) {
                acknowledgementResponse.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.MaxTimeout;
                acknowledgementResponse.ErrorCode = ErrorCodes.RequestChannelTimeOut;
            }
            else {
                acknowledgementResponse.ErrorMessage = message;
                acknowledgementResponse.ErrorCode = ErrorCodes.RequestError;
            }
            return acknowledgementResponse;
        }

        /// <summary>
        /// Same first-match chain as the acknowledgement evaluator, but with ASN-specific timeframe
        /// and availability fragments.
        /// </summary>
        private IASNResponse EvaluateAsnExceptionMessage(string message, IASNResponse response) {
            IASNResponse asnResponse = response;
            if (message.Contains(AxisConstantLibrary.ZenlaNexWCF.NoAsnForTimeframe)) {
                asnResponse.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.NoAsnForTimeframe;
                asnResponse.ErrorCode = ErrorCodes.NoAsnsForTimeFrame;
            }
            else if (message.Contains(AxisConstantLibrary.ZenlaNexWCF.InvalidUsername)) {
                asnResponse.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.InvalidCredentialsMessage;
                asnResponse.ErrorCode = ErrorCodes.InvalidUsernameOrPassword;
            }
            else if (message.Contains(AxisConstantLibrary.ZenlaNexWCF.OrderNotFound)) {
                // Built from _requestedOrder, which only GetOrderAsn by PO number sets, so for the
                // other ASN calls the number shown comes from an earlier call or is empty.
                asnResponse.ErrorMessage = "Requested order not found PO#: " + _requestedOrder;
                asnResponse.ErrorCode = ErrorCodes.RequestedOrderNotFound;
            }
            else if (message.Contains(AxisConstantLibrary.ZenlaNexWCF.MaximumMessageSizeExceeded)) {
                asnResponse.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.MaximumMessageSizeExceededMessage;
                asnResponse.ErrorCode = ErrorCodes.MaxMessageSizeExceeded;
            }
            else if (message.Contains(AxisConstantLibrary.ZenlaNexWCF.NoAsnAvailable)) {
                asnResponse.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.NoAsnAvailable;
                asnResponse.ErrorCode = ErrorCodes.NoAsnsAvailable;
            }
            else if (message.Contains(AxisConstantLibrary.ZenlaNexWCF.MaxTimeout)) {
                asnResponse.ErrorMessage = AxisConstantLibrary.ZenlaNexWCF.MaxTimeout;
                asnResponse.ErrorCode = ErrorCodes.RequestChannelTimeOut;
            }
            else {                
                asnResponse.ErrorMessage = message;
                asnResponse.ErrorCode = ErrorCodes.RequestError;
            }
            return asnResponse;
        }
    }
}
