using System.Collections.Generic;

namespace AxisBusinessService.ThirdPartyDataExport.CentralizeData
{
    /// <summary>
    /// A batch of the store's changed customers for the central database's customer queue.
    /// </summary>
    public class CentralCustomerMessage
    {
        public int CompanyId { get; set; }
        public int StoreId { get; set; }
        public List<CentralCustomer> Customers { get; set; }
    }
}
