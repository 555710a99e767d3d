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

        bool IsProductARangeUseItem(long productId);

        ProductModel GetProductById(long productId);

        IEnumerable<Product> GetProductsWithManufacturerCommittedQty();

        string GetProductManufacturer(long productId);

        List<ProductModel> GetAliasProducts(long productId);

        IEnumerable<ProductModel> GetProductsFromIDList(IEnumerable<long> productIDs);

        bool IsProductACaseOrCaseItem(string upc);

        bool IsSerializedProduct(long productId);

        bool IsSerializedNonFirearmProduct(string upc);

        string GetProductDepartment(long productId);

        Product GetProductByReservedProductID(int reservedProductId);

        long GetActiveProductIdByUPC(string upc);

        bool IsProductInKit(long productId);

        bool IsProductInActiveLayaway(long productId);

        bool IsProductInActiveLaneProduct(long productId);

        bool IsProductInActiveSpecialOrder(long productId);

        bool IsProductInActiveWorkOrder(long productId);

        bool IsProductInActiveSerialTrack(long productId);

        bool IsProductInActivePurchaseOrder(long productId);

        bool IsProductInActiveReceiving(long productId);

        bool IsProductInActiveInventoryGroup(long productId);

        bool IsProductInActiveSalesOrder(long productId);

        bool IsProductInActiveSuspend(long productId);

        bool IsProductInActiveProductHold(long productId);

        bool IsProductQohNotEqualZero(long productId);

        bool IsProductIDZero(long productId);

        bool IsProductAMembership(long productId);

        string ValidateKitItem(Product kitProduct, bool addingItemToKit);

        string ValidateEditKitItem(Product kitProduct);

        void SaveProduct(ProductModel p);

        bool IsProductDetailsDialogHidden(long productId);

        bool IsProductDetailsDialogHidden(string upc);

        void SetProductDetailsDialogVisibility(long productId, bool isHidden);

        void SetProductDetailsDialogVisibility(string upc, bool isHidden);

        void ActivateProduct(long productId);

        void CreateQohStockAdjustment(Product product, int adjustedQoH, int oldQoh, string reason);

        bool IsValidSalesOrderProduct(long productId);

        bool IsValidWorkOrderProduct(long productId);

        void UpdateCommittedQuantity(TALLARIOEntities context, Product product, IEnumerable<ProductKitDetail> productKitDetails);

        void UpdatePhysicalQoH(TALLARIOEntities context, Product product, int quantity, IEnumerable<ProductKitDetail> productKitDetails);

        void UpdatePhysicalQoHForCase(Product caseProduct, Product unitProduct, int caseQuantity, int unitsPerCase);

        decimal CalculateCostOfGoodsSold(TALLARIOEntities context, Product product, int quantity);

        decimal CalculateCostOfGoodsSold(TALLARIOEntities context, Product product, int quantity, IEnumerable<ProductKitDetail> kitDetails);

        Product GetUnitProduct(TALLARIOEntities context, Product caseProduct);

        Product GetCaseProduct(TALLARIOEntities context, Product unitProduct);

        CaseQuantity GetCaseQuantityForCaseProduct(TALLARIOEntities context, Product caseProduct);

        CaseQuantity GetCaseQuantityForUnitProduct(TALLARIOEntities context, Product unitProduct);

        IList<CaseQuantity> GetCaseQuantityForUnitProducts(Product unitProduct);
    }
}
