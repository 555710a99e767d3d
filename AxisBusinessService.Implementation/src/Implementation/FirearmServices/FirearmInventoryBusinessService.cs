/*
 * Provides firearm inventory lookups and a few updates for the business layer, mostly by resolving
 * IFirearmInventoryDataService and forwarding the call. Most methods run inside a using on
 * ServiceDataAccessHandle, so the handle is disposed on return. Results are materialised or
 * converted inside that block, so nothing is enumerated after disposal. Some methods query
 * entities directly through DataServiceUnitOfWork.DataAccessService, using NoTracking for
 * read-only lists and All where tracked entities are returned.
 * GetFirearmByInventoryNumbersWithOutbound also filters on the inherited CompanyId and StoreId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using FenveNor.Services.Logging;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.FFLServices;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisBusinessService.Model.DataModels;
using AxisConstantLibrary;
using AxisDataService.Interfaces.FirearmServices;
using TALLARIO.DataLayer;
using UIModels;
using UITranslators;
using FirearmInventory = TALLARIO.DataLayer.FirearmInventory;
using ReceivedSerialItem = TALLARIO.DataLayer.ReceivedSerialItem;
using SerialTrack = TALLARIO.DataLayer.SerialTrack;

namespace AxisBusinessService.Implementation.FirearmServices
{
    [Export(typeof(IFirearmInventoryBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FirearmInventoryBusinessService : BusinessServiceBase, IFirearmInventoryBusinessService
    {
        /// <summary>
        /// This is an explicit interface implementation, so it is callable only through an
        /// IFirearmInventoryBusinessService reference and not on the class type.
        /// </summary>
        List<FirearmInventoryModel> IFirearmInventoryBusinessService.GetInboundReceivedFirearmByReceivedItemId(long receivedItemId)
        {
            using (ServiceDataAccessHandle)
            {
                return
                    ResolveDataService<IFirearmInventoryDataService>().GetInboundReceivedFirearmByReceivedItemId(receivedItemId);
            }
        }

        FirearmInventoryModel IFirearmInventoryBusinessService.GetFirearmInventoryByUpc(string upc)
        {
            using (ServiceDataAccessHandle)
            {
                var entity = ResolveDataService<IFirearmInventoryDataService>().GetFirearmInventoryByUpc(upc);
                // When no inventory matches the UPC, the method returns null and does not call
                // ConvertToModel on a null entity.
                return entity!=null?entity.ConvertToModel():null;
            }

        }

        FirearmInventoryModel IFirearmInventoryBusinessService.GetFirearmInventoryByInventoryNumber(int inventoryNumber)
        {
            using (ServiceDataAccessHandle)
            {
                return
                    ResolveDataService<IFirearmInventoryDataService>().GetFirearmInventoryByInventoryNumber(inventoryNumber).ConvertToModel();
            }
        }

        public List<OutboundFirearm> GetOutboundFirearmsByDocumentAndDate(int storeId, FirearmDocumentType documentType, DateTime startDate, DateTime endDate, List<int?> customers = null)
        {
            using (ServiceDataAccessHandle)
            {
                // A null customers argument is forwarded as null.
                return ResolveDataService<IFirearmInventoryDataService>()
                    .GetOutboundFirearmsByDocumentAndDate(storeId, documentType, startDate, endDate, customers);
            }
        }

        public List<string> GetAllExistingSerialNumbers()
        {
            using (ServiceDataAccessHandle)
            {
                // Serials are gathered from three sources: every inventory row, every serial track
                // row, and received serial items that have no inventory number yet and whose
                // parent received item is still active.
                var inventory = DataServiceUnitOfWork.DataAccessService.NoTracking<FirearmInventory>().Select(fi => fi.SerialNumber).ToList();
                var noSale = DataServiceUnitOfWork.DataAccessService.NoTracking<SerialTrack>().Select(fi => fi.SerialNumber).ToList();
                var received = DataServiceUnitOfWork.DataAccessService.NoTracking<ReceivedSerialItem>()
                    .Include(x => x.ReceivedItem)
                    .Where(fi => fi.InventoryNumber == null && fi.ReceivedItem.Active)
                    .Select(fi => fi.SerialNumber)
                    .ToList();

                // Union drops duplicates with the default string comparison, which is ordinal and
                // case-sensitive. For example, "A1" in inventory and in received items appears
                // once, but "a1" and "A1" both remain.
                return inventory.Union(noSale).Union(received).ToList();
            }
        }

        public List<string> GetAllExistingSerialNumbersForNewFirearms(string upc)
        {
            using (ServiceDataAccessHandle)
            {
                return
                    ResolveDataService<IFirearmInventoryDataService>()
                        .GetAllExistingSerialNumbersForNewFirearms(upc);
            }
        }

        public List<FirearmInventory> GetFirearmInventoryBySerialNumber(string serialNumber)
        {
            using (ServiceDataAccessHandle)
            {
                // All returns tracked entities, and the filter is only exact serial equality, with
                // no Active, company or store condition.
                return DataServiceUnitOfWork.DataAccessService.All<FirearmInventory>()
                    .Where(fi => fi.SerialNumber == serialNumber).ToList();
            }
        }

        public List<string> GetAllExistingNonFirearmSerialNumbers(string upc)
        {
            using (ServiceDataAccessHandle)
            {
                return
                    ResolveDataService<IFirearmInventoryDataService>()
                        .GetAllExistingNonFirearmSerialNumbers(upc);
            }
        }

        public List<ReturnedFirearmModel> GetReturnedFirearmsByReturnItemId(int returnItemId)
        {
            using (ServiceDataAccessHandle)
            {
                return
                    DataServiceUnitOfWork.ResolveDataService<IFirearmInventoryDataService>()
                        .GetReturnedFirearmsByReturnItemId(returnItemId);
            }
        }

        public List<SerialTrackModel> GetAvailableSerialTracksByProductId(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                // Each SerialTrack is converted with ConvertToModel, and ToList forces those
                // conversions before the handle is disposed.
                return (from x in ResolveDataService<IFirearmInventoryDataService>()
                        .GetAvailableSerialTracksByProductId(productId) select x.ConvertToModel()).ToList();
            }
        }

        public List<int?> GetFirearmCheckTransactionCustomerIdByDocumentAndDate(int storeId, DateTime startDate, DateTime endDate, FirearmDocumentType documentType)
        {
            using (ServiceDataAccessHandle)
            {
                return
                    ResolveDataService<IFirearmInventoryDataService>()
                        .GetFirearmCheckCustomerIdByDocumentAndDate(storeId, documentType, startDate, endDate);
            }
        }

        public List<OutboundFirearm> GetOutboundFirearmTransactionsCustomerIdDocumentAndDate(int storeId,
            DateTime startDate, DateTime endDate, FirearmDocumentType documentType)
        {
            using (ServiceDataAccessHandle)
            {
                // The caller gives start, end and type, but they are forwarded in the data
                // service's order of type, start, end, with customers fixed to null; the overload
                // below passes a customer list.
                return
                    ResolveDataService<IFirearmInventoryDataService>()
                        .GetOutboundFirearmsByDocumentAndDate(storeId, documentType, startDate, endDate, null);
            }
        }

        public List<OutboundFirearm> GetOutboundFirearmTransactionsCustomerIdDocumentAndDate(int storeId,
           DateTime startDate, DateTime endDate, FirearmDocumentType documentType, List<int?> customers)
        {
            using (ServiceDataAccessHandle)
            {
                return
                    ResolveDataService<IFirearmInventoryDataService>()
                        .GetOutboundFirearmsByDocumentAndDate(storeId, documentType, startDate, endDate, customers);
            }
        }

        public long GetInventoryNumberByLogNumber(long logNumber, string typeOfAction)
        {
            using (ServiceDataAccessHandle)
            {
                return
                    ResolveDataService<IFirearmInventoryDataService>().GetInventoryNumberByLogNumber(logNumber, typeOfAction);
            }
        }

        public void Set331012Status(FirearmInventoryModel gun)
        {
            using (ServiceDataAccessHandle)
            {
                // Only the model's Id and IsForm331012Firearm are sent; no commit happens in this
                // method, so saving the change rests on the data service call.
                ResolveDataService<IFirearmInventoryDataService>()
                    .SetFirearm3310_12Status(gun.Id, gun.IsForm331012Firearm);
            }
        }

        public decimal GetInboundFirearmPrice(int inventoryNumber)
        {
            using (ServiceDataAccessHandle)
            {
                // FirstOrDefault takes the first inbound record with this inventory number if
                // several exist.
                InboundFirearm entity =
                    DataServiceUnitOfWork.DataAccessService.All<InboundFirearm>()
                        .FirstOrDefault(fi => fi.InventoryNumber == inventoryNumber);
                if (entity != null)
                {
                    return entity.MarketValue;
                }

                // When no inbound record exists the price is zero, so a zero result does not tell
                // a missing record apart from a zero market value.
                return decimal.Zero;
            }
        }

        public IEnumerable<InventoryWithCostUIModel> GetFirearmInventory(bool includeNFA, bool includeRental)
        {
            return
                ResolveDataService<IFirearmInventoryDataService>()
                    .GetFirearmInventoryWithCost(includeNFA, includeRental);
        }


        public HashSet<string> GetFirearmInventoryNewSerialsUpcHashSet()
        {
            HashSet<string> firearmInventoryNewSerialsHashSet = new HashSet<string>();
            var firearmInventoryNewSerialUpcList =
                ResolveDataService<IFirearmInventoryDataService>().GetFirearmInventoryNewSerialUpcList();
            // A null list from the data service leaves the set empty, so callers can call Contains
            // without a null check.
            if (firearmInventoryNewSerialUpcList != null)
            {
                // Duplicate UPCs collapse into one set entry, and Contains on a HashSet runs in
                // constant time on average.
                firearmInventoryNewSerialsHashSet = new HashSet<string>(firearmInventoryNewSerialUpcList);
            }
            return firearmInventoryNewSerialsHashSet;
        }

        public HashSet<long> GetFirearminventoryLogNumbersHashSet(BoundBookTypeEnum boundBookType)
        {
            HashSet<long> firearmInventoryLogNumbersHashSet=new HashSet<long>();
            var firearmInventoryServiceInstance = ResolveDataService<IFirearmInventoryDataService>();
            // Gunsmith bound books use a log-number query that takes no book type; every other
            // type is passed to GetFirearmInventoryLogNumberList.
            var firearmInventoryLogNumbersList = boundBookType == BoundBookTypeEnum.Gunsmith ?  firearmInventoryServiceInstance.GetGunsmithFirearmInventoryLogNumberList() : firearmInventoryServiceInstance.GetFirearmInventoryLogNumberList(boundBookType);
            // A null list from the data service again yields an empty set rather than null.
            if (firearmInventoryLogNumbersList != null)
            {
            firearmInventoryLogNumbersHashSet = new HashSet<long>(firearmInventoryLogNumbersList);
        }
            return firearmInventoryLogNumbersHashSet;
        }

        public List<string> GetFirearmTypes(BoundBookTypeEnum boundBookType)
        {
            return ResolveDataService<IFirearmInventoryDataService>().GetFirearmTypes(boundBookType);
        }
        public List<FirearmInventory> GetFirearmByInventoryNumbersWithOutbound(List<int> inventoryNumbers)
        {
                using (ServiceDataAccessHandle)
                {
                 // One query runs per requested number, in input order, so the output matches the
                 // input one to one. For example, inputs [5, 9] with no active match for 9 in this
                 // company and store give [firearm 5, null]. SingleOrDefault throws if more than
                 // one row matches. OutboundFirearms and Consignments are eagerly included, so
                 // those collections are filled before the untracked entities leave the using
                 // block.
                 return  inventoryNumbers.Select(firearmInfo =>DataServiceUnitOfWork.DataAccessService.NoTracking<FirearmInventory>()
                   .Include(fi => fi.OutboundFirearms).Include(fi => fi.Consignments).SingleOrDefault(fi => fi.InventoryNumber == firearmInfo && fi.CompanyID == CompanyId && fi.StoreID==StoreId && fi.Active)).ToList();
                }
        }
    }
}
