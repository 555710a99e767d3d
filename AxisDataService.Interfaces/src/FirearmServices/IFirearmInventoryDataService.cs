using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Firearms;
using AxisCommonModel.Firearms;
using AxisConstantLibrary;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.FirearmServices
{
    /// <summary>
    /// Data service contract of FirearmInventoryDataService: bound book: next log no. (proc), lookups by inventory no./UPC, serial lists, gunsmith counts, last counted, ATF used-gun and aging reports, 3310.12 flag, firearm types.
    /// </summary>
    public interface IFirearmInventoryDataService : IDataService, IDataServiceInitialize
    {
        FirearmInventory GetFirearmInventoryByUpc(string upc);

        long GetNextLogNumber(bool nfa);

        List<SerialTrack> GetAvailableSerialTracksByProductId(long productId);

        List<ReturnedFirearmModel> GetReturnedFirearmsByReturnItemId(int returnItemId);

        List<int?> GetFirearmCheckCustomerIdByDocumentAndDate(int storeId, FirearmDocumentType documentType, DateTime startDate, DateTime endate);

        List<OutboundFirearm> GetOutboundFirearmsByDocumentAndDate(int storeId, FirearmDocumentType documentType, DateTime startDate, DateTime endDate, List<int?> customers = null);

        FirearmType GetFirearmTypeByTypeName(string typeName);

        long GetInventoryNumberByLogNumber(long logNumber, string typeOfAction);

        /// <summary>
        /// Get the Firearm Inventory by InventoryNumber
        /// </summary>
        /// <param name="inventoryNumber">Inventory Number</param>
        /// <returns>Firearm Inventory</returns>
        FirearmInventory GetFirearmInventoryByInventoryNumber(int inventoryNumber);

        /// <summary>
        /// Changes the status that tells if a Firearm is a 3310.12
        /// </summary>
        /// <param name="FirearmID">The FirearmID</param>
        /// <param name="newStatus">the new status</param>
        void SetFirearm3310_12Status(long FirearmID, bool newStatus);

        /// <summary>
        /// Get a list of all Serial Number's that exist for any New firearm added
        /// based on the UPC.
        /// </summary>
        /// <param name="upc">The UPC to search by</param>
        /// <returns>A list of serial numbers that exist in the system.</returns>
        List<string> GetAllExistingSerialNumbersForNewFirearms(string upc);

        /// <summary>
        /// Get a list of all Serial Number's that exist for any Non-Firearm
        /// based on the UPC.
        /// </summary>
        /// <param name="upc">The UPC to search by</param>
        /// <returns>A list of serial numbers that exist in the system.</returns>
        List<string> GetAllExistingNonFirearmSerialNumbers(string upc);

        /// <summary>
        /// Gets the used firearms acquired under the current FFL within the reporting period
        /// </summary>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns>Collection of ATFUsedGunReportModel</returns>
        IEnumerable<ATFUsedGunReportModel> GetATFUsedGunReportData(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Get a list of the New Firearm UpcNumber with Serial NumberInfo.
        /// </summary>
        /// <returns>List of the New Firearm UpcNumber with Serial NumberInfos</returns>
        List<string> GetFirearmInventoryNewSerialUpcList();

        /// <summary>
        /// Get a list of the Firearm Log Numbers for the given bound book type.
        /// </summary>
        /// <returns>List of the Firearm Log Numbers</returns>
        List<long> GetFirearmInventoryLogNumberList(BoundBookTypeEnum boundBookType);

        /// <summary>
        /// Gets the gunsmith firearm inventory log number list.
        /// </summary>
        List<long> GetGunsmithFirearmInventoryLogNumberList();

        List<string> GetFirearmTypes(BoundBookTypeEnum boundBookType);

        /// <summary> Get a Firearm Aging Report </summary>
        /// <param name="apr">APR applied to each row</param>
        /// <returns>Returns a list of Firearm Aging Model</returns>
        ObservableCollection<FirearmAgingModel> GetFirearmAgingReport(decimal apr);

        /// <summary>Sets the LastCounted Date </summary>
        /// <param name="inventoryNumber">Inventory Number</param>
        /// <param name="lastCountedDate">Last Counted Date</param>
        void UpdateLastCounted(long inventoryNumber, DateTime lastCountedDate);

        /// <summary>Gets all of the Gunsmith Firearm Inventories.</summary>
        ObservableCollection<FirearmInventoryCountModel> GetGunsmithFirearmInventoryCounts();

        /// <summary>Sets the LastCounted Date for Gunsmith Firearms</summary>
        void UpdateGunsmithLastCounted(long logNumber, DateTime lastCountedDate);

        /// <summary>
        /// The store's firearms in stock with their cost and retail price; NFA firearms and range
        /// rentals only when asked for.
        /// </summary>
        IEnumerable<UIModels.InventoryWithCostUIModel> GetFirearmInventoryWithCost(bool includeNFA, bool includeRental);

        /// <summary>
        /// The firearms received on a received item, with the cost and retail price they came in
        /// at.
        /// </summary>
        List<FirearmInventoryModel> GetInboundReceivedFirearmByReceivedItemId(long receivedItemId);
    }
}
