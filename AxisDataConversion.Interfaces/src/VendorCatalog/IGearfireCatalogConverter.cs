using System.Collections.Generic;
using AxisBusinessService.Interfaces.VendorCatalogServices;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.GearfireApi;
using AxisCommonModel;

namespace AxisDataConversion.Interfaces.VendorCatalog
{
    /// <summary>
    /// Reads the Gearfire JSON catalog and stores it as the vendors' catalogs.
    /// </summary>
    public interface IGearfireCatalogConverter
    {
        /// <summary>
        /// Asks the user for a catalog file and reads its items.
        /// </summary>
        IEnumerable<GearfireCatalogItem> GetCatalogItems();

        /// <summary>
        /// Gets the id of the vendor that matches a Gearfire distributor code.
        /// </summary>
        int GetGearfireVendor(string vendorCode, IList<VendorModel> vendorList);

        /// <summary>
        /// Converts Gearfire distributor products to catalog items.
        /// </summary>
        List<CatalogItem> ConvertGearfireProductsToCatalogItems(IEnumerable<GearfireDistributorProduct> gearfireCatalogProducts);

        /// <summary>
        /// Updates each matched vendor's catalog; unmatched distributor codes go to badVendorCodesList.
        /// </summary>
        void ProcessGearfireCatalog(IEnumerable<GearfireDistributorCatalog> gearfireCatalogs, ICollection<string> badVendorCodesList,
            IList<VendorModel> unfilteredVendorList, IExcelVendorCatalogUpdateService excelVendorCatalogUpdateService);
    }
}
