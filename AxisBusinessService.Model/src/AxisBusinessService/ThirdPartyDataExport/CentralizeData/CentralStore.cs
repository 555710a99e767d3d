/*
 * Store identity and contact details with CompanyId and StoreId as ints.
 * CentralTransaction.CompanyStorePrefix joins the same pair into central ids.
 */
namespace AxisBusinessService.ThirdPartyDataExport.CentralizeData
{
    /// <summary>
    /// The store as sent to the central database's store queue.
    /// </summary>
    public class CentralStore
    {
        public int CompanyId { get; set; }
        public int StoreId { get; set; }
        public string StoreName { get; set; }
        /// <summary>
        /// Text, kept apart from the numeric StoreId above.
        /// </summary>
        public string StoreNumber { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string EmailAddress { get; set; }
    }
}
