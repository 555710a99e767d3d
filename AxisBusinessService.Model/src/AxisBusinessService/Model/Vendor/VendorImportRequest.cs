using System.Collections.Generic;

namespace AxisBusinessService.Model.Vendor
{
    /// <summary>
    /// A batch of vendors to import.
    /// </summary>
    public class VendorImportRequest
    {
        public IList<VendorImportModel> VendorImportList { get; set; }
    }
}
