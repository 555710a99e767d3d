using System.Collections.Generic;
using AxisCommonModel;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.VendorCatalogServices
{
    /// <summary>
    /// Turns vendor catalog items into catalog detail entities.
    /// </summary>
    public interface IDtoEntityMapper
    {
        VendorCatalogDetail GetEntityFromDto(CatalogItem item, int vendorCatalogId);

        IEnumerable<VendorCatalogDetail> GetEntitiesFromDtos(IEnumerable<CatalogItem> catalogItems, int vendorCatalogId);
    }
}
