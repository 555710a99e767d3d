using System.Collections.Generic;
using AxisBusinessService.InventoryManagement.Model;

namespace AxisBusinessService.InventoryManagement.Interfaces
{
    /// <summary>
    /// The stock of a product in every store of the multistore.
    /// </summary>
    public interface IMultiStoreInventoryInformationService
    {
        IList<StoreInventoryInformation> GetMultiStoreInventoryInformationByUPC(string upc);
    }
}
