using System.Collections.Generic;
using AxisCommonModel;

namespace AxisDataConversion.Interfaces.VendorCatalog
{
    /// <summary>
    /// Reads a vendor catalog into catalog items. Each export is resolved by its contract name
    /// (the electronic method name).
    /// </summary>
    public interface ICatalogConverter
    {
        /// <summary>
        /// Parses the catalog: XML text for the FTP catalog, a file path for the spreadsheet converters.
        /// </summary>
        IEnumerable<CatalogItem> GetCataLogItems(string text);
    }
}
