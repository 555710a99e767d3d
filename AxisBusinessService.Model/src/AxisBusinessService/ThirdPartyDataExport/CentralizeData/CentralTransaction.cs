using System.Collections.Generic;

namespace AxisBusinessService.ThirdPartyDataExport.CentralizeData
{
    /// <summary>
    /// A completed (or voided) transaction with its items, for the central database's transaction
    /// queue. Ids sent centrally are made unique across stores by the company-store prefix.
    /// </summary>
    public class CentralTransaction
    {
        public CentralTransaction()
        {
            TransactionItems = new List<TransactionItem>();
        }

        public bool IsVoid { get; set; }
        public int CompanyId { get; set; }
        public int StoreId { get; set; }
        public long TransactionId { get; set; }
        public string CustomerId { get; set; }
        public string DateSold { get; set; }
        public List<TransactionItem> TransactionItems { get; set; }

        /// <summary>
        /// "company-store-", the prefix of every central id of this store.
        /// </summary>
        public string CompanyStorePrefix()
        {
            return $"{CompanyId}-{StoreId}-";
        }

        /// <summary>
        /// "company-store-transaction-", the prefix of the central ids of this transaction's items.
        /// </summary>
        public string DetailIdPrefix()
        {
            return $"{CompanyStorePrefix()}{TransactionId}-";
        }
    }
}
