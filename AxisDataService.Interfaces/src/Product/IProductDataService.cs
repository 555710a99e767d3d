using System;
using System.Collections.Generic;
using System.Linq;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Requests;
using AxisCommonModel.Product;
using AxisConstantLibrary.Enums;

namespace AxisDataService.Interfaces.Product
{
    /// <summary>
    /// Data service contract of ProductDataService: product by id/UPC/list/attrs, reserved/freight products, kind checks (class/membership/range/case/serialized), in-use checks, committed qty (proc), QOH stock adjustment, tax types, lead-time lists.
    /// </summary>
    public interface IProductDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Gets products which have a non-zero MinLevel.
        /// </summary>
        /// <returns></returns>
        ICollection<TALLARIO.DataLayer.Product> GetProductsWithNonZeroMinValues();

        /// <summary>
        /// Gets all products in the Product table.
        /// </summary>
        /// <returns></returns>
        ICollection<TALLARIO.DataLayer.Product> GetAllProducts();

        TALLARIO.DataLayer.Product GetProductByUPC(string upc, bool ignoreActiveFlag = false);

        /// <summary>
        /// Gets all products by a set of passed in product IDs, without tracking them.
        /// </summary>
        /// <param name="productIDs"></param>
        /// <returns></returns>
        IEnumerable<TALLARIO.DataLayer.Product> GetProductsFromIDList(IEnumerable<long> productIDs);

        TALLARIO.DataLayer.Product GetProductById(long productId);

        TALLARIO.DataLayer.CaseQuantity GetProductCaseQuantity(string upc);

        ICollection<TALLARIO.DataLayer.CaseQuantity> GetProductCaseQuantitiesByUnitUPC(string upc);

        TALLARIO.DataLayer.Product GetProduct(ProductSearchRequest request);

        List<TALLARIO.DataLayer.Product> GetAliasProducts(long productId);

        long GetActiveOrInactiveProductIdByUpc(string upc);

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

        bool IsProductInRangeCategory(long productId);

        bool IsProductAMembership(long productId);

        bool IsProductAClass(long productId);

        bool IsProductASerializedNonFirearm(long productId);

        bool IsProductARangeUseItem(long productId);

        IList<TALLARIO.DataLayer.TaxType> GetAllTaxTypes();

        TALLARIO.DataLayer.SerialUPC GetProductSerialUPC(long productId);

        IDictionary<string, bool> GetCurrentUPCList();

        bool IsProductACaseOrCaseItem(string upc);

        IDictionary<long, TALLARIO.DataLayer.SerialUPC> GetProductSerialUPCMap();

        List<InventoryLevelModel> GetAllProductsWithLeadTimeAndOutOfStock(DateTime startDate, DateTime endDate);

        List<InventoryLevelModel> GetProductsByDepartmentWithLeadTimeAndOutOfStock(string deptName, DateTime startDate, DateTime endDate);

        List<ProductCommittedQuantitySum> GetProductCommittedQuantitySums();

        ProductCommittedQuantitySum GetSingleProductCommittedQuantitySum(long productId);

        long GetProductIdByUPC(string upc, bool ignoreActiveFlag = false);

        /// <summary>
        /// Returns an IQueryable of a product, witht the attributes and descriptors being eagerly loaded.
        /// </summary>
        /// <returns></returns>
        IQueryable<TALLARIO.DataLayer.Product> GetProductsWithAttributes();

        /// <summary>
        /// Returns an IQueryable of a product, witht the attributes and descriptors being eagerly loaded.
        /// Filters on Products with Manufacturer Committed Qty > 0
        /// </summary>
        /// <returns></returns>
        IQueryable<TALLARIO.DataLayer.Product> GetProductsWithManufacturerCommittedQty();

        void CreateQohStockAdjustment(TALLARIO.DataLayer.Product product, int adjustedQoH, int oldQoh, string reason);

        TALLARIO.DataLayer.Product GetFreightProduct();

        TALLARIO.DataLayer.Product GetReservedProduct(ReservedProductID reservedProductId);
    }
}
