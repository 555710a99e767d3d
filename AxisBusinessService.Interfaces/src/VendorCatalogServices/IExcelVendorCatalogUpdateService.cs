using System.Collections.Generic;
using AxisCommonModel;

namespace AxisBusinessService.Interfaces.VendorCatalogServices
{
    /// <summary>
    /// Updates a vendor's catalog from items read out of a spreadsheet or file.
    /// </summary>
    public interface IExcelVendorCatalogUpdateService
    {
        /// <summary>
        /// Replaces the vendor's catalog with the given items.
        /// </summary>
        bool UpdateVendorCatalog(int vendorId, IList<CatalogItem> catalogItems);
    }
}
