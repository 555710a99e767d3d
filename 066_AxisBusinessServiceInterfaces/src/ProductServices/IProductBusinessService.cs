using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.ProductServices;
using AxisBusinessService.Model.Requests;
using AxisCommonModel.Product;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Business service over products.
    /// </summary>
    public interface IProductBusinessService : IBusinessService
    {
        /// <summary>
        /// Finds the product that a vendor's cross reference (vendor part number) points at.
        /// </summary>
        ProductModel GetProductByProductVendor(ProductSearchRequest request);

        /// <summary>
        /// Finds the product the request describes.
        /// </summary>
        ProductModel GetProduct(ProductSearchRequest request);

        /// <summary>
        /// The product with the UPC; inactive products count only when ignoreActiveFlag is set.
        /// </summary>
        Product GetProductByUPC(string upc, bool ignoreActiveFlag = false);

        Product GetProductByProductId(long productId);

        /// <summary>
        /// The id of the product with the UPC, active or not.
        /// </summary>
        long GetActiveOrInactiveProductIdByUpc(string upc);

        /// <summary>
        /// The UPCs of the store's products.
        /// </summary>
        List<string> GetAllUpcs();

        /// <summary>
        /// The product that carries freight charges.
        /// </summary>
        Product GetFreightProduct();

        /// <summary>
        /// Whether the product is a class (course) product.
        /// </summary>
        bool IsProductAClass(long productId);

        /// <summary>
        /// Checks a kit; returns the reason it cannot be sold, or an empty text.
        /// </summary>
        string IsValidKit(Product productKit, bool isRegister);

        /// <summary>
        /// The cost of goods sold for the quantity of the product.
        /// </summary>
        decimal CalculateCostOfGoodsSold(Product product, int quantity);

        /// <summary>
        /// Recalculates the product's committed quantity from its open orders.
        /// </summary>
        void UpdateCommittedQuantity(TALLARIOEntities context, Product product);

        /// <summary>
        /// Adds the quantity to the product's physical quantity on hand (to its unit product for a
        /// case, to each component for a kit).
        /// </summary>
        void UpdatePhysicalQoH(TALLARIOEntities context, Product product, int quantity);

        /// <summary>
        /// One replenishment recommendation for each product below its minimum, for the auto-order
        /// vendor.
        /// </summary>
        ICollection<ReplenishmentRecommendation> GenerateMinMaxBasedReplenishmentRecommendations();
    }
}
