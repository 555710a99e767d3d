/*
 * Method-name strings for one vendor's ordering: purchase orders over FTP, acknowledgements, a
 * test FTP channel, and WCF. Any compared value must match these exactly.
 */
namespace AxisConstantLibrary
{
    public static class ElectronicMethodName
    {
        public const string FENVENOR_PURCHASEORDER_FTP = "FenvenorPurchaseOrderFTP";
        public const string FENVENOR_ACKNOWLEDGEMENT_FTP = "FenvenorPOAcknowlegement";
        public const string FENVENOR_PURCHASEORDER_FTP_TEST = "FenvenorPurchaseOrderFTPTest";
        public const string FENVENOR_PURCHASEORDER_WCF = "FenvenorPurchaseOrderWCF";
    }
}
