using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.DataModels;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// Reads the firearm inventory and its bound book records.
    /// </summary>
    public interface IFirearmInventoryBusinessService : IBusinessService
    {
        FirearmInventoryModel GetFirearmInventoryByInventoryNumber(int inventoryNumber);

        FirearmInventoryModel GetFirearmInventoryByUpc(string upc);

        List<FirearmInventory> GetFirearmInventoryBySerialNumber(string serialNumber);

        List<FirearmInventoryModel> GetInboundReceivedFirearmByReceivedItemId(long receivedItemId);

        /// <summary>
        /// The price the firearm was received at.
        /// </summary>
        decimal GetInboundFirearmPrice(int inventoryNumber);

        /// <summary>
        /// The inventory number of the acquisition or disposition recorded under the log number.
        /// </summary>
        long GetInventoryNumberByLogNumber(long logNumber, string typeOfAction);
    }
}
