/*
 * Holds one store's identity and its company, plus per-store settings: label-printing defaults,
 * API, multistore and vendor-detail switches, the sales-order lock length in minutes, a
 * notification address, a base path and a store key.
 */
namespace AxisCommonModel
{
    public class CompanyStoreModel
    {
        public string CompanyName { get; set; }
        public string StoreName { get; set; }
        public int StoreId { get; set; }
        public int CompanyId { get; set; }
        public bool PrintLabelsInReceivingDefault { get; set; }
        public bool PrintLabelsInInvoicingDefault { get; set; }
        public bool IsProductVendorDetailsDisabled { get; set; }
        public int SalesOrderLockMinutes { get; set; }
        public string EmailCloudNotification { get; set; }
        public bool IsApiEnabled { get; set; }
        public bool IsMultistoreEnabled { get; set; }
        public string BasePath { get; set; }
        public string StoreKey { get; set; }
    }
}
