namespace AxisBusinessService.Implementation.PriceServices
{
    using FenveNor.Services.Core.Configuration;
    using TALLARIO.DataLayer;
    using TALLARIO.DataLayer.QueryFilters;
    using AxisBaseBusinessService.Implementation;
    using AxisBusinessService.Interfaces.PriceServices;
    using LinqKit;
    using LinqKit.Core;
    using Axis.Shared.Common.Helpers;
    using System;
    using System.ComponentModel.Composition;
    using System.Linq;

    /// <summary>
    /// Business service class for product price.
    /// </summary>
    [Export(typeof(IProductPriceBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductPriceBusinessService : BusinessServiceBase, IProductPriceBusinessService
    {
        private readonly IEmployeeSettings _employeeSettings;
        private readonly ICompanyStoreSettings _companyStoreSettings;

        /// <summary>
        /// Constructor dependency injection for Prooduct Price business service.
        /// </summary>
        /// <param name="employeeSettings">inject IEmployeeSettings</param>
        /// <param name="companyStoreSettings">inject ICompanyStoreSettings</param>
        [ImportingConstructor]
        public ProductPriceBusinessService(IEmployeeSettings employeeSettings, ICompanyStoreSettings companyStoreSettings)
        {
            _employeeSettings = employeeSettings;
            _companyStoreSettings = companyStoreSettings;
        }

        /// <summary>
        /// Get the Product Price for product and price type
        /// </summary>
        /// <param name="context">TALLARIOEntities context</param>
        /// <param name="productID">Product ID</param>
        /// <param name="priceTypeID">Price type ID</param>
        /// <returns>Product price</returns>
        public ProductPrice GetProductPrice(TALLARIOEntities context, long productID, int priceTypeID)
        {
            return context.ProductPrices.FirstOrDefault(prodPrice => prodPrice.ProductID == productID &&
                                                                                     prodPrice.PriceTypeID == priceTypeID);
        }

        /// <summary>
        /// Check if we can add price for a product, it won't allow to add price if the product is not there.
        /// </summary>
        /// <param name="context">TALLARIOEntities context</param>
        /// <param name="productID">Product ID</param>
        /// <returns>Can add price</returns>
        public bool CanAddPrice(TALLARIOEntities context, long productID)
        {
            return context.Products.FirstOrDefault(prod => prod.ProductID == productID) != null;
        }

        /// <summary>
        /// Add a product price for a product and price type
        /// </summary>
        /// <param name="context">TALLARIOEntities context</param>
        /// <param name="productID">Product ID</param>
        /// <param name="priceTypeID">Price type ID</param>
        /// <param name="price">Product price</param>
        public void AddProductPrice(TALLARIOEntities context, long productID, int priceTypeID, decimal price)
        {
            BulkAddProductPrice(context, context.Products.Where(prod => prod.ProductID == productID), priceTypeID, price, false);
        }

        /// <summary>
        /// Bulk add product price records
        /// </summary>
        /// <param name="context">TALLARIOEntities context</param>
        /// <param name="products">Product records</param>
        /// <param name="priceTypeID">Price type ID</param>
        /// <param name="price">Product price</param>
        /// <param name="retailPrice">Flag for keeping retail price</param>
        public void BulkAddProductPrice(TALLARIOEntities context, IQueryable<Product> products, int priceTypeID, decimal price, bool retailPrice)
        {
            // AsExpandable lets the ProductFilters and ProductPriceFilters expressions be inlined
            // into the SQL query; both queries below are built from it and are only run when
            // enumerated.
            var expandableProducts = products.AsExpandable();

            // Existing active rows for this price type across the given products; these get
            // updated in place rather than duplicated.
            var foundProductPricesWithPriceType = expandableProducts.SelectMany(prod => prod.ProductPrices).Where(ProductPriceFilters.ActivePriceTypeByID(priceTypeID));

            // Products with no row for this price type; only these get new ProductPrice rows, so a
            // product never ends up with two rows of the same type from this method.
            var missingProductPriceWithPriceType = expandableProducts.Where(ProductFilters.DoesNotHavePriceTypeID(priceTypeID));

            // When retailPrice is set, each product keeps its own Product.Price and the price
            // argument is ignored.
            if (retailPrice)
            {
                foundProductPricesWithPriceType.Foreach(p => { p.Price = p.Product.Price; UpdateCommonFields(p); });

                if (missingProductPriceWithPriceType.Any())
                {
                    // Only ProductID and Price are pulled from the database; ToList runs the query
                    // so CreateProductPrice, which cannot be translated to SQL, is applied in
                    // memory.
                    var productPriceData = missingProductPriceWithPriceType.Select(prod => new { prod.ProductID, prod.Price }).ToList().Select(p => CreateProductPrice(p.ProductID, priceTypeID, p.Price));
                    context.ProductPrices.AddRange(productPriceData);
                }
            }
            else
            {
                // Every found row gets the same price, for example 9.99 for all selected products.
                foundProductPricesWithPriceType.Foreach(p => { p.Price = price; UpdateCommonFields(p); });

                // The query is run before AddRange, so missing products are found before any new
                // rows join the context; an empty result adds nothing.
                var productPriceData = missingProductPriceWithPriceType.Select(prod => prod.ProductID).ToList().Select(product => CreateProductPrice(product, priceTypeID, price));

                context.ProductPrices.AddRange(productPriceData);
            }
        }

        /// <summary>
        /// Delete a product price record
        /// </summary>
        /// <param name="context">TALLARIOEntities context</param>
        /// <param name="productID">Product ID</param>
        /// <param name="priceTypeID">Price type ID</param>
        public void DeleteProductPrice(TALLARIOEntities context, long productID, int priceTypeID)
        {
            // Removes only the first matching row; a missing row is a no-op, not an error.
            var productPrice = this.GetProductPrice(context, productID, priceTypeID);
            if (productPrice == null)
            {
                return;
            }

            context.ProductPrices.Remove(productPrice);
        }

        /// <summary>
        /// Bulk delete product price records
        /// </summary>
        /// <param name="context">TALLARIOEntities context</param>
        /// <param name="products">Queryable products</param>
        /// <param name="priceTypeID">Price type ID</param>
        public void BulkDeleteProductPrice(TALLARIOEntities context, IQueryable<Product> products, int priceTypeID)
        {
            // ToList runs the query before removing, so the result set is not changed while it is
            // being enumerated.
            foreach (var productPrice in products.SelectMany(prod => prod.ProductPrices).Where(ProductPriceFilters.ActivePriceTypeByID(priceTypeID)).ToList())
            {
                context.ProductPrices.Remove(productPrice);
            }
        }

        /// <summary>
        /// Helper method to create product price record with data
        /// </summary>
        /// <param name="productID">Product ID</param>
        /// <param name="priceTypeID">Price type ID</param>
        /// <param name="price">Product price</param>
        /// <returns>Product price object</returns>
        private ProductPrice CreateProductPrice(long productID, int priceTypeID, decimal price)
        {
            // New rows are stamped with the current company, store and employee and are always
            // created active.
            return new ProductPrice
            {
                ProductID = productID,
                CompanyID = _companyStoreSettings.CompanyId,
                StoreID = _companyStoreSettings.StoreId,
                Price = price,
                PriceTypeID = priceTypeID,
                UpdateUserID = _employeeSettings.EmployeeId,
                UpdateDateTime = System.DateTime.Now,
                UpdateMachineName = Environment.MachineName,
                Active = true
            };
        }

        /// <summary>
        /// Update common fields for update datetime, machine name and employee
        /// </summary>
        /// <param name="productPrice">Product price object</param>
        private void UpdateCommonFields(ProductPrice productPrice)
        {
            // Local server time, matching CreateProductPrice, so new and updated rows carry the
            // same kind of timestamp.
            productPrice.UpdateDateTime = DateTime.Now;
            productPrice.UpdateMachineName = Environment.MachineName;
            productPrice.UpdateUserID = _employeeSettings.EmployeeId;
        }
    }
}
