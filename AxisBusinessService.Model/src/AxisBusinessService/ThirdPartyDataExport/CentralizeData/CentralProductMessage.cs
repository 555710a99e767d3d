using System.Collections.Generic;

namespace AxisBusinessService.ThirdPartyDataExport.CentralizeData
{
    /// <summary>
    /// A batch of the store's changed products for the central database's inventory queue.
    /// </summary>
    public class CentralProductMessage
    {
        public int CompanyId { get; set; }
        public int StoreId { get; set; }
        public List<CentralProduct> InventoryItems { get; set; }
    }
}
