/*
 * Gathers constants for a WCF order web service client: negative result codes with their message
 * texts, binding size and timeout limits, a date format, endpoint addresses and a key name, paired
 * ship method and ship-via codes, and warehouse codes.
 */
namespace AxisConstantLibrary
{
    public class ZenlaNexWCF
    {
        /// <summary>
        /// Every result code here is negative, from -2 to -23.
        /// </summary>
        public const int NoResult = -2;
        public const int CustIdNotPassed = -3;
        public const int PasswordNotPassed = -4;
        public const int ClientNotOpen = -12;
        public const int InvalidCredentials = -13;
        public const int OrderNotFoundExitCode = -14;
        public const int MaximumMessageSizeExceededCode = -15;
        public const int NoAckAvailableCode = -16;
        public const int MaxTimeoutCode = -17;
        public const int DuplicatePOCode = -18;
        public const int NoAckAtThisTimeCode = -19;
        public const int NoAsnAtThisTimeCode = -20;
        public const int NoAsnAvailableCode = -21;
        public const int GetOrderAckTimeNone = -22;
        public const int GetOrderAsnTimeNone = -23;

        public const string PasswordNotPassedMessage = "Password was not provided.";
        public const string CustIdNotPassedMessage = "User Name was not provided.";
        public const string OrderNotFound = "Requested order not found";
        public const string NoAckForTimeframe = "No acknowledgements found for requested time frame";
        /// <summary>
        /// NoAckAvailable and NoAckAtThisTime share one text, as do NoAsnAvailable and
        /// NoAsnAtThisTime, so only the codes, -16 versus -19 and -21 versus -20, tell these cases
        /// apart.
        /// </summary>
        public const string NoAckAvailable = "No acknowledgements available at this time";
        public const string NoAckAtThisTime = "No acknowledgements available at this time";
        public const string InvalidCredentialsMessage = "Invalid User Name or Password";
        public const string InvalidUsername = "Invalid Username";
        /// <summary>
        /// This, MaxTimeout and DuplicatePO are sentence fragments;
        /// MaximumMessageSizeExceededMessage is the complete sentence.
        /// </summary>
        public const string MaximumMessageSizeExceeded = "The maximum message size quota for incoming messages";
        public const string MaximumMessageSizeExceededMessage = "The maximum message size quota for incoming messages has been exceeded.";
        public const string MaxTimeout = "The request channel timed out while waiting for a reply";
        public const string DuplicatePO = "is a duplicate PO#";
        public const string OrderReceived = "Order received";
        public const string NoAsnForTimeframe = "No ASNs found for requested time frame";
        public const string NoAsnAtThisTime = "No ASNs available at this time";
        public const string NoAsnAvailable = "No ASNs available at this time";
        public const string ClientNotOpenMessage = "Web service client is not available.";
        public const string SubmitError = "Order Submit Failure";
        public const string SoapRequestError = "Error occured while processing SOAP request";
        /// <summary>
        /// Equals int.MaxValue, the largest value an int can hold, so this limit cannot be raised
        /// further as an int.
        /// </summary>
        public const int BindingMaxReceivedMessageSize = 2147483647;
        public const int BindingMaxTimeoutMinutes = 5;
        /// <summary>
        /// A custom .NET date format giving 14 digits, four-digit year first, 24-hour clock, with
        /// no separators.
        /// </summary>
        public const string SolbenorDateFormat = "yyyyMMddHHmmss";
        /// <summary>
        /// The two test endpoints differ only by port number; the key constant below holds a name
        /// to look up, not an address.
        /// </summary>
        public const string ZenlaNexWCFTestEndPointInternal2 = "http://ordertest.internal.example:80/cgi-bin/jsmproxy.exe?ZenlaNexWebService";
        public const string ZenlaNexWCFTestEndPointInternal3 = "http://ordertest.internal.example:81/cgi-bin/jsmproxy.exe?ZenlaNexWebService";
        public const string ZenlaNexWCFEndPoint = "https://orders.distributor.example/cgi-bin/jsmproxy.exe?ZenlaNexWebService";
        public const string ZenlaNexEndpointForQATestingKey = "ZenlaNexEndpointForQATesting";
        /// <summary>
        /// Each two-digit ShipMethod code sits beside the four-letter ShipVia code whose name has
        /// the same suffix; ShipViaUnknown has no ShipMethod partner.
        /// </summary>
        public const string ShipMethodFedExGround = "02";
        public const string ShipViaFedExGround = "FDXG";
        public const string ShipMethodSOvernight = "03";
        public const string ShipViaSOvernight = "SOVR";
        public const string ShipMethodPOvernight = "04";
        public const string ShipViaPOvernight = "POVR";
        public const string ShipMethodFedEx2Day = "05";
        public const string ShipViaFedEx2Day = "FDXD";
        public const string ShipMethodPickUp = "09";
        public const string ShipViaPickUp = "PKUP";
        public const string ShipMethodFedExSaturday = "10";
        public const string ShipViaFedExSaturday = "FDXS";
        public const string ShipMethodTruckLine = "12";
        public const string ShipViaTruckLine = "TRKL";
        public const string ShipMethodFedExHome = "15";
        public const string ShipViaFedExHome = "FDXH";
        public const string ShipViaUnknown = "UNK";
        /// <summary>
        /// Warehouse codes mix letters and digits and are all strings, so "0" must be compared as
        /// text, not as a number.
        /// </summary>
        public const string BellefontaineWarehouse = "BE";
        public const string Warehouse0 = "0";
        public const string Warehouse1 = "1";
        public const string Warehouse9 = "9";
        public const string OhioWarehouse = "OH";
        public const string SaltLakeCityWarehouse = "SL";
        public const string UtahWarehouse = "UT";
        public const string DropShipWarehouse = "DS";
        public const string UnknownWarehouse = "NA";
    }
}
