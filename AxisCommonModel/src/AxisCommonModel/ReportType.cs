/*
 * String constants that name each report the program produces, including purchase orders,
 * invoices, sales order documents, house account statements, class rosters and manufacturer and
 * centralized purchase orders.
 */
namespace AxisCommonModel
{
    public class ReportType
    {
        /// <summary>
        /// Because these are const, their values are compiled into calling assemblies, so a changed
        /// string takes effect only after those callers are rebuilt.
        /// </summary>
        public const string PURCHASE_ORDER_REPORT = "PurchaseOrderReport";
        public const string INVOICE_REPORT = "InvoiceReport";
        public const string SALES_ORDER_INVOICE_REPORT = "SalesOrderInvoiceReport";
        public const string SALES_ORDER_PACKING_LIST = "SalesOrderPackingList";
        public const string SALES_ORDER_PICK_TICKET = "SalesOrderPickTicket";
        public const string SALES_ORDER_QUOTE = "SalesOrderQuote";
        public const string HOUSE_ACCOUNT_STATEMENTS_REPORT = "HouseAccountStatementsReport";
        public const string CLASS_ROSTER_REPORT = "ClassRosterReport";
        public const string MANUFACTURER_ORDER_REPORT = "ManufacturerOrderReport";
        public const string CENTRALIZED_PURCHASE_ORDER_REPORT = "CentralizedPurchaseOrderReport";
    }
}
