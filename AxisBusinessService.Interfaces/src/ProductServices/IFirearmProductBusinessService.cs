using System.Collections.Generic;
using AxisBusinessService.Model.Product;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Firearm products and their user-defined UPCs.
    /// </summary>
    public interface IFirearmProductBusinessService
    {
        /// <summary>
        /// Returns a collection of all user defined firearms.
        /// </summary>
        List<FirearmProductModel> GetUserDefinedFirearms();

        List<FirearmProductModel> GetActiveUserDefinedFirearms();

        /// <summary>
        /// Returns an instance of <see cref="FirearmProductModel" /> limited to user defined firearms.
        /// </summary>
        FirearmProductModel GetFirearm(string upc);

        /// <summary>
        /// Set's a products is user defined column
        /// </summary>
        void SetIsUserDefinedUPC(long productId, bool isUserDefinedUPC);

        /// <summary>
        /// Set's a products is user defined UPC Active column
        /// </summary>
        void SetIsUserDefinedUPCActive(long productId, bool isUserDefinedUPCActive);

        /// <summary>
        /// Set's a product's BoundBookUpc (Bound Book USPS Information) column
        /// </summary>
        void SetBoundBookUpc(long productId, string upc);

        /// <summary>
        /// Updates the firearm with the given upc.
        /// </summary>
        void UpdateFirearmProduct(string serialNumber, long productId, string productUpc);

        /// <summary>
        /// Returns list of product ids.
        /// </summary>
        IEnumerable<long> GetFirearmProductIds(IEnumerable<int> firearmInventoryIds);

        /// <summary>
        /// Gets a firearms cost.
        /// </summary>
        decimal GetInboundFirearmPrice(int inventoryNumber);
    }
}
