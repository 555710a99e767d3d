/*
 * Holds sales order strings of four kinds: a default country, message templates, help page paths,
 * and pairs of display labels and property-name strings. The {0} and {1} markers are composite
 * format placeholders, so formatting RecordIsBeingEdited needs one argument and LogNumberNotFound
 * needs two. The confirmation texts are plain questions with at most one placeholder.
 */
namespace AxisConstantLibrary
{
    public class SalesOrder
    {
        //Read outs
        public const string DefaultCountry = "UNITED STATES";

        //Error messages - template
        public const string RecordNotAvailable = "The record is no longer available.  Please choose another order";
        /// <summary>
        /// \r\n is a carriage return plus line feed, so the message shows on two lines.
        /// </summary>
        public const string OtherEditsMade = "Other edits may have been made to this record.\r\nPlease try your edits again.";
        public const string RecordIsBeingEdited = "{0} is editing this record.\r\nPlease try again later.";
        public const string SelectPaymentType = "Please select payment type.";
        public const string LogNumberIsReserved = "Log #{0} is reserved.";
        /// <summary>
        /// Needs two arguments; string.Format given only one throws a FormatException.
        /// </summary>
        public const string LogNumberNotFound = "Log #{0} not found for {1}.";

        //general - template
        public const string SelectAdditionalTaxTypes = "Select Additional Tax Types";

        //HelpLink
        public const string HelpLinkQuoteDetails = "Purchasing/Purc_QuoteDetails_Screen.htm";
        /// <summary>
        /// Help paths are relative forward-slash paths under a Purchasing or Customer folder; no
        /// base location is part of these constants.
        /// </summary>
        public const string HelpLinkSalesOrderDetailsHistory = "Purchasing/Purc_SalesOrderDetailsHistory_Screen.htm";
        public const string HelpLinkSalesOrderDetails = "Purchasing/Purc_SalesOrdersDetails_Screen.htm";
        public const string HelpLinkSalesOrderHistory = "Purchasing/Purc_SalesOrderHistory_Screen.htm";
        public const string HelpLinkSalesOrder = "Purchasing/Purc_SalesOrdersAndQuotes_Screen.htm";
        public const string HelpLinkCustomerSalesOrder = "Customer/Cust_SalesOrdersFor_Screen.htm";

        public const string ExceededQuantityOrdered = "You exceeded the Quantity Ordered for item {0}.";
        public const string BillToAtLeastOneAdditionalTaxTypeRequired = "Bill To: At least 1 Additional Tax Type is required from the list";
        /// <summary>
        /// Two arguments follow "Customer": string.Format(BillToCustomerDoesNotHaveHouseAccount,
        /// "A", "B") gives "Bill To Customer A B does not have a House Account. Please set up a
        /// House Account before continuing."
        /// </summary>
        public const string BillToCustomerDoesNotHaveHouseAccount = "Bill To Customer {0} {1} does not have a House Account. Please set up a House Account before continuing.";
        public const string SalesTotalGreaterThanAvailableHouseAccountBalance = "Sales Total is greater than the available House Account balance for Bill To Customer {0} {1}";
        public const string BillToInfoMissing = "Customer Bill To information missing";
        public const string UnableToAddItem = "Unable to add item to a Sales Order";
        /// <summary>
        /// UPC, MFG # and Item # are labels that fit NotFoundInSystem:
        /// string.Format(NotFoundInSystem, ManufacturerNumber) gives "MFG # not found in system."
        /// </summary>
        public const string UPC = "UPC";
        public const string ManufacturerNumber = "MFG #";
        public const string ItemNumber = "Item #";
        public const string NotFoundInSystem = "{0} not found in system.";
        public const string ConfirmDeleteItem = "Are you sure you want to delete this item from the order?";
        public const string ClearBillToAndShipTo = "Clear Bill To and Ship To Customer as well?";
        public const string OverwriteBillToAndShipTo = "Overwrite Bill To and Ship To Customer as well?";
        public const string SalesOrderNumberAlreadyExists = "Order number already exists";
        /// <summary>
        /// Constants ending in Property hold identifier strings, while unsuffixed ones such as
        /// SalesOrderNumber hold the readable label; renaming a member elsewhere does not update
        /// these strings.
        /// </summary>
        public const string SalesOrderNumberProperty = "SalesOrderNumber";
        public const string CustomerFirstNameProperty = "CustomerFirstName";
        public const string SalesOrderNumber = "Sales Order Number";
        public const string Customer = "Customer";
        /// <summary>
        /// Despite its name, BillToFirstName holds a display label; the identifier string is in
        /// BillToFirstNameProperty.
        /// </summary>
        public const string BillToFirstName = "Bill To First Name";
        public const string BillToLastName = "Bill To Last Name";
        public const string BillToAddress = "Bill To address";
        public const string ShipToAddress = "Ship To address";
        public const string PaymentType = "Payment Type";
        public const string CustomerLastNameProperty = "CustomerLastName";
        public const string BillToFirstNameProperty = "BillToFirstName";
        public const string BillToLastNameProperty = "BillToLastName";
        public const string BillToAddr1Property = "BillToAddr1";
        public const string BillToAddrCityProperty = "BillToAddrCity";
        public const string BillToAddrStateProperty = "BillToAddrState";
        public const string BillToAddrZipProperty = "BillToAddrZip";
        public const string ShipToAddr1Property = "ShipToAddr1";
        public const string ShipToAddrCityProperty = "ShipToAddrCity";
        public const string ShipToAddrStateProperty = "ShipToAddrState";
        public const string ShipToAddrZipProperty = "ShipToAddrZip";
        public const string PaymentTypeIDProperty = "PaymentTypeID";
        /// <summary>
        /// One argument fills the number after "Order #".
        /// </summary>
        public const string ConfirmDeleteOrder = "Are you sure you want to delete Order # {0}?";
        public const string EmployeeIdProperty = "EmployeeID";
        public const string Employee = "Employee";
    }
}
