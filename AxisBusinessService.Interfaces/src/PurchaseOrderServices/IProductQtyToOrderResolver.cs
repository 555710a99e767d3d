using System.Collections.Generic;
using AxisCommonModel.Product;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Works out how many units of a product to order from a vendor.
    /// </summary>
    public interface IProductQtyToOrderResolver
    {
        /// <summary>
        /// The quantity to order to bring the product back to its maximum, in the vendor's
        /// package size.
        /// </summary>
        int ResolveProductQtyToOrder(long productId, int vendorId, IList<ProductCommittedQuantitySum> productCommitted);
    }
}
