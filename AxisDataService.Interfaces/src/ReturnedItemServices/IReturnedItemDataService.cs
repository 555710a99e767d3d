/*
 * Declares the returned-item data contract: on top of the base data service and initialization
 * interfaces, it adds two lookups of returned item models by vendor return id.
 */
using System.Collections.Generic;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.DataModels;

namespace AxisDataService.Interfaces.ReturnedItemServices
{
    /// <summary>
    /// Data service contract of ReturnedItemDataService.
    /// </summary>
    public interface IReturnedItemDataService : IDataService, IDataServiceInitialize
    {
        List<ReturnedItemModel> GetReturnedItemsByVendorReturnId(long vendorReturnId);

        /// <summary>
        /// Takes the same vendor return id and returns the same model type as the lookup above.
        /// </summary>
        List<ReturnedItemModel> GetReturnedItemsWithFirearmsByVendorReturnId(long vendorReturnId);
    }
}
