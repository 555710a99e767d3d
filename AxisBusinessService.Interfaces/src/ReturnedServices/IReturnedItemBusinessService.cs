using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Interfaces.ReturnedServices
{
    /// <summary>
    /// The lines of vendor returns.
    /// </summary>
    public interface IReturnedItemBusinessService : IBusinessService
    {
        /// <summary>
        /// Adds or updates a line of the vendor return.
        /// </summary>
        void SaveReturnedItem(ReturnedItemModel model, long vendorReturnId);

        /// <summary>
        /// Deactivates the line and its firearms; returns the firearms' inventory numbers.
        /// </summary>
        List<long> DeleteReturnedItem(long returnedItemid);

        IProductBusinessService ProductBusinessService { get; }

        List<ReturnedItemModel> GetReturnedItemsWithFirearms(long vendorReturnId);

        List<ReturnedItemModel> GetReturnedItems(long vendorReturnId);
    }
}
