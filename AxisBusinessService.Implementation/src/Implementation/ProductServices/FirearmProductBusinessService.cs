using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Data;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.Product;
using AxisDataService.Interfaces.Product;

namespace AxisBusinessService.Implementation.ProductServices
{
    /// <summary>
    /// Firearm UPC / Distribution business service container
    /// </summary>
    [Export(typeof(IFirearmProductBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FirearmProductBusinessService : BusinessServiceBase, IFirearmProductBusinessService
    {
        #region public methods

        /// <summary>
        /// Returns a collection of all user defined firearms.
        /// </summary>
        /// <returns>Collection of all user defined firearms.</returns>
        public List<FirearmProductModel> GetUserDefinedFirearms()
        {
            // Each public method opens its own data-access scope; the result list is built inside
            // it, before the handle is disposed.
            using (ServiceDataAccessHandle)
            {
                var firearms = ResolveDataService<IFirearmProductDataService>().GetUserDefinedFirearms();
                return FirearmProductModels(firearms);
            }
        }

        public List<FirearmProductModel> GetActiveUserDefinedFirearms()
        {
            using (ServiceDataAccessHandle)
            {
                // Only rows whose nullable IsUserDefinedUPCActive is exactly true pass; null and
                // false are both left out.
                var firearms =
                    ResolveDataService<IFirearmProductDataService>().GetUserDefinedFirearms().Where(x => x.IsUserDefinedUPCActive == true);
                return FirearmProductModels(firearms);
            }
        }

        /// <summary>
        /// The projection runs against the query and is materialised with ToList, so the caller
        /// gets a detached list that no longer needs the data-access handle.
        /// </summary>
        private List<FirearmProductModel> FirearmProductModels(IQueryable<TALLARIO.DataLayer.Product> firearms)
        {
            return firearms.Select(p => new FirearmProductModel
            {
                Id = p.ProductID,
                Upc = p.ProductUPC,
                Description = p.ShortDescription,
                Active = p.Active,
                IsFirearm = p.IsFirearm,
                IsUserDefinedUPCActive = p.IsUserDefinedUPCActive.HasValue && p.IsUserDefinedUPCActive.Value
            }).ToList();
        }

        /// <summary>
        /// Returns an instance of <see cref="FirearmProductModel" /> limited to user defined firearms.
        /// </summary>
        /// <param name="upc">the upc to query by.</param>
        /// <returns>An instance of <see cref="FirearmProductModel" />.</returns>
        public FirearmProductModel GetFirearm(string upc)
        {
            // Stays null when no firearm matches the UPC, and callers receive null rather than an
            // exception.
            FirearmProductModel firearmModel = null;
            using (ServiceDataAccessHandle)
            {
                var firearm = ResolveDataService<IFirearmProductDataService>().GetFirearm(upc);
                if (firearm != null)
                {
                    firearmModel = new FirearmProductModel
                                {
                                    Id = firearm.ProductID,
                                    Upc = firearm.ProductUPC,
                                    Description = firearm.ShortDescription,
                                    Active = firearm.Active,
                                    IsUserDefinedUPCActive = firearm.IsUserDefinedUPCActive == true,
                                    IsFirearm = firearm.IsFirearm
                                };
                }
            }
            return firearmModel;
        }

        /// <summary>
        /// Set's a products is user defined column
        /// </summary>
        /// <param name="productId">the id of the product on which to set it.</param>
        /// <param name="isUserDefinedUPC">the is user defined upc value.</param>
        public void SetIsUserDefinedUPC(long productId, bool isUserDefinedUPC)
        {
            using (ServiceDataAccessHandle)
            {
                ResolveDataService<IFirearmProductDataService>().SetIsUserDefinedUPC(productId, isUserDefinedUPC);
            }
        }
        /// <summary>
        /// Set's a products is user defined UPC Active column
        /// </summary>
        /// <param name="productId">the id of the product on which to set IsUserDefinedUPCActive.</param>
        /// <param name="isUserDefinedUPCActive">the IsUserDefinedUPCActive value.</param>
        public void SetIsUserDefinedUPCActive(long productId, bool isUserDefinedUPCActive)
        {
            using (ServiceDataAccessHandle)
            {
                ResolveDataService<IFirearmProductDataService>().SetIsUserDefinedUPCActive(productId, isUserDefinedUPCActive);
            }
        }

        /// <summary>
        /// Set's a product's BoundBookUpc (Bound Book USPS Information) column
        /// </summary>
        /// <param name="productId">the id of the product on which to set BoundBookUpc.</param>
        /// <param name="upc">The BoundBookUpc (Bound Book USPS Information) value.</param>
        public void SetBoundBookUpc(long productId, string upc)
        {
            using (ServiceDataAccessHandle)
            {
                ResolveDataService<IFirearmProductDataService>().SetBoundBookUpc(productId, upc);
            }
        }

        /// <summary>
        /// Updates the firearm with the given upc.
        /// </summary>
        /// <param name="serialNumber">serialNumber used for selecting firearm records.</param>
        /// <param name="productId">productId to use in update.</param>
        /// <param name="productUpc">productUpc to use in update.</param>
        public void UpdateFirearmProduct(string serialNumber, long productId, string productUpc)
        {
            using (ServiceDataAccessHandle)
            {
                var firearmInventoryBS =
                    ResolveBusinessService<IFirearmInventoryBusinessService>(true);
                // Every inventory record sharing the serial number is moved, not just one, so
                // duplicate serials are all reassigned together.
                var firearms = firearmInventoryBS.GetFirearmInventoryBySerialNumber(serialNumber);
                foreach (var firearm in firearms)
                {
                    firearm.ProductID = productId;
                    firearm.UPC = productUpc;
                    // Each changed record is registered with the unit of work; the write happens
                    // only if that unit of work is committed.
                    DataServiceUnitOfWork.Update(firearm);
                }
            }
        }

        /// <summary>
        /// Returns list of product ids.
        /// </summary>
        /// <param name="firearmInventoryIds">A collection of firearm inventory ids by which to query by</param>
        /// <returns>A list of product ids</returns>
        public IEnumerable<long> GetFirearmProductIds(IEnumerable<int> firearmInventoryIds) 
        {
            using (ServiceDataAccessHandle)
            {
                // The result is returned from inside the using block; if it is a deferred query,
                // it has to be enumerated before the handle is disposed.
                return ResolveDataService<IFirearmProductDataService>().GetFirearmProductIds(firearmInventoryIds);
            }
        }

        /// <summary>
        /// Gets a firearms cost. 
        /// </summary>
        /// <param name="inventoryNumber">The firearm whose cost should be returned.</param>
        /// <returns>The firearms cost as determined by its inbound transaction.</returns>
        public decimal GetInboundFirearmPrice(int inventoryNumber)
        {
            using (ServiceDataAccessHandle)
            {
                // Cost lookup is delegated to the firearm inventory service within this service's
                // data-access scope.
                return ResolveBusinessService<IFirearmInventoryBusinessService>(true)
                    .GetInboundFirearmPrice(inventoryNumber);
            }
        }

        #endregion
    }
}
