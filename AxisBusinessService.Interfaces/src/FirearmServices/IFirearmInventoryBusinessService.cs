/*
 * Covers the read side of the firearm inventory. It finds single firearms by inventory number or
 * UPC, and lists firearms by serial number, received item or return item. It also gives outbound
 * firearms and the customers behind them by store, document type and date range, the serial
 * numbers already in use, and hash sets of existing keys. Depending on the member, results come
 * back as models, UI models or data-layer entities. Set331012Status is the one member that takes a
 * firearm instead of a key and returns nothing.
 */
using System;
using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.DataModels;
using AxisConstantLibrary;
using TALLARIO.DataLayer;
using UIModels;
using FirearmInventory = TALLARIO.DataLayer.FirearmInventory;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// Reads the firearm inventory and its bound book records.
    /// </summary>
    public interface IFirearmInventoryBusinessService : IBusinessService
    {
        FirearmInventoryModel GetFirearmInventoryByInventoryNumber(int inventoryNumber);

        FirearmInventoryModel GetFirearmInventoryByUpc(string upc);

        /// <summary>
        /// Returns a list, not a single record, because a serial number alone can match more than
        /// one inventory row.
        /// </summary>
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

        /// <summary>
        /// The customers filter defaults to null, so callers may leave it out;
        /// GetOutboundFirearmTransactionsCustomerIdDocumentAndDate has a separate overload for the
        /// same choice.
        /// </summary>
        List<OutboundFirearm> GetOutboundFirearmsByDocumentAndDate(int storeId, FirearmDocumentType documentType, DateTime startDate, DateTime endDate, List<int?> customers = null);

        List<string> GetAllExistingSerialNumbers();

        List<string> GetAllExistingSerialNumbersForNewFirearms(string upc);

        List<string> GetAllExistingNonFirearmSerialNumbers(string upc);

        List<ReturnedFirearmModel> GetReturnedFirearmsByReturnItemId(int returnItemId);

        List<SerialTrackModel> GetAvailableSerialTracksByProductId(long productId);

        /// <summary>
        /// Returns nullable customer ids, the same List&lt;int?&gt; type the customers filters
        /// take, so its result can be passed straight to those lookups.
        /// </summary>
        List<int?> GetFirearmCheckTransactionCustomerIdByDocumentAndDate(int storeId, DateTime startDate, DateTime endDate, FirearmDocumentType documentType);

        List<OutboundFirearm> GetOutboundFirearmTransactionsCustomerIdDocumentAndDate(int storeId, DateTime startDate, DateTime endDate, FirearmDocumentType documentType);

        List<OutboundFirearm> GetOutboundFirearmTransactionsCustomerIdDocumentAndDate(int storeId, DateTime startDate, DateTime endDate, FirearmDocumentType documentType, List<int?> customers);

        void Set331012Status(FirearmInventoryModel gun);

        /// <summary>
        /// The two flags choose whether NFA and rental firearms are part of the result.
        /// </summary>
        IEnumerable<InventoryWithCostUIModel> GetFirearmInventory(bool includeNFA, bool includeRental);

        /// <summary>
        /// Returns a HashSet, so a caller can test many keys against it without a query for each
        /// one.
        /// </summary>
        HashSet<string> GetFirearmInventoryNewSerialsUpcHashSet();

        /// <summary>
        /// The log numbers are scoped by the bound book type passed in, so each bound book is
        /// queried on its own.
        /// </summary>
        HashSet<long> GetFirearminventoryLogNumbersHashSet(BoundBookTypeEnum boundBookType);

        List<string> GetFirearmTypes(BoundBookTypeEnum boundBookType);

        List<FirearmInventory> GetFirearmByInventoryNumbersWithOutbound(List<int> inventoryNumbers);
    }
}
