using System.Collections.Generic;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Adds the attribute descriptors a vendor catalog brings.
    /// </summary>
    public interface IDescriptorUpdateService
    {
        /// <summary>
        /// Adds an uppercase descriptor for each distinct manufacturer name and item class that has
        /// no active descriptor yet, and saves once at the end.
        /// </summary>
        void AddDescriptors(IEnumerable<VendorCatalogDetail> vendorCatalogDetails);
    }
}
