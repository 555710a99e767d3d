/*
 * Reads and updates firearm products and their firearm inventory records through
 * DataAccessService, with most queries limited to the current StoreId and CompanyId. The query
 * methods read without tracking. The update methods load tracked entities, change them and call
 * SaveChanges within the same call. GetUserDefinedFirearms builds on GetFirearms, so any change to
 * that filter carries over to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.Product;

namespace AxisDataService.Implementation.Product
{
    /// <summary>
    /// MEF exports this class as IFirearmProductDataService, and NonShared gives each import its
    /// own instance.
    /// </summary>
    [Export(typeof(IFirearmProductDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FirearmProductDataService : DataServiceBase, IFirearmProductDataService
    {
        public IQueryable<TALLARIO.DataLayer.Product> GetFirearms()
        {
            return DataAccessService.NoTracking<TALLARIO.DataLayer.Product>()
                                    .Where(x => x.Active && x.StoreID == StoreId && x.CompanyID == CompanyId && x.IsFirearm);
        }

        public IQueryable<TALLARIO.DataLayer.Product> GetUserDefinedFirearms()
        {
           return GetFirearms().Where(f => f.IsUserDefinedUPC == true);
        }

        public TALLARIO.DataLayer.Product GetFirearm(string upc)
        {
            // Unlike GetFirearms, this filter does not require IsFirearm, so any active product of
            // this store and company with the UPC matches. The first match is returned, or null if
            // there is none.
            return DataAccessService.NoTracking<TALLARIO.DataLayer.Product>()
                                   .FirstOrDefault(x => x.Active && x.StoreID == StoreId && x.CompanyID == CompanyId && x.ProductUPC.Equals(upc));
        }

        public void SetIsUserDefinedUPC(long productId, bool isUserDefinedUpc)
        {
            var firearm = DataAccessService.GetById<TALLARIO.DataLayer.Product>(productId);
            // An unknown id ends the call without saving anything.
            if (firearm == null) { return; }

            firearm.IsUserDefinedUPC = isUserDefinedUpc;
            DataAccessService.SaveChanges();
        }

        public void SetIsUserDefinedUPCActive(long productId, bool isUserDefinedUpcActive)
        {
            var firearm = DataAccessService.GetById<TALLARIO.DataLayer.Product>(productId);
            if (firearm == null) { return; }

            firearm.IsUserDefinedUPCActive = isUserDefinedUpcActive;
            DataAccessService.SaveChanges();
        }

        public void SetBoundBookUpc(long productId, string upc)
        {
            // All keeps these rows tracked, so the UPC assignments below are written by
            // SaveChanges.
            var firearmInventories = DataAccessService.All<FirearmInventory>().Where(x => x.Active && x.StoreID == StoreId && x.CompanyID == CompanyId && x.ProductID == productId).ToList();
            // If the product has no active inventory rows, nothing is saved.
            if (!firearmInventories.Any()) { return; }

            foreach (var firearmInventory in firearmInventories)
            {
                firearmInventory.UPC = upc;
            }

            DataAccessService.SaveChanges();
        }

        public IEnumerable<long> GetFirearmProductIds(IEnumerable<int> firearmInventoryIds)
        {
            // Store, company and Active are not filtered here. A product id is returned once for
            // each matching inventory row, so the list can hold duplicates.
            return DataAccessService.All<FirearmInventory>()
                                    .Where(x => firearmInventoryIds.Any(y => y == x.InventoryNumber))
                                    .Select(x => x.ProductID).ToList();
        }
    }
}
