using System.Collections.Generic;
using System.Data;
using AxisCommonModel;

namespace AxisBusinessService.Interfaces.VendorCatalogServices
{
    /// <summary>
    /// Turns vendor catalog items into the table the catalog load procedure takes.
    /// </summary>
    public interface IDtoToDataTableMapper
    {
        /// <summary>
        /// One row per item with a vendor part number, for the given catalog.
        /// </summary>
        DataTable GetDataTableFromDtos(IEnumerable<CatalogItem> catalogItems, int vendorCatalogId);
    }
}
