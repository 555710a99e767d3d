/*
 * Names the data providers for purchase order and invoice reports as string constants.
 */
namespace AxisCommonModel
{
    public class ReportDataProviderType
    {
        public const string PURCHASE_ORDER_DATAPROVIDER = "PurchaseOrderReportDataProvider";
        public const string INVOICE_DATAPROVIDER = "InvoiceReportDataProvider";
    }
}
