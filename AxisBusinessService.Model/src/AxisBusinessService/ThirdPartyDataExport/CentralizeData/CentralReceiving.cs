using System.Collections.Generic;

namespace AxisBusinessService.ThirdPartyDataExport.CentralizeData
{
    /// <summary>
    /// The items the store received, for the central database's receiving queue.
    /// </summary>
    public class CentralReceiving
    {
        public int CompanyId { get; set; }
        public int StoreId { get; set; }
        public string ReceivedDate { get; set; }
        public List<CentralReceivingItem> ReceivingItems { get; set; }
    }
}
