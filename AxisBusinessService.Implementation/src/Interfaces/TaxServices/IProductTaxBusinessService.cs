using System.Collections.Generic;
using System.Linq;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.Product;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.TaxServices
{
    /// <summary>
    /// Contract for reading product and firearm taxes, toggling product taxes on or off, and
    /// rounding tax amounts per line item. Methods that take an TALLARIOEntities context only change
    /// that context; the caller saves it.
    /// </summary>
    public interface IProductTaxBusinessService : IBusinessService
    {
        /// <summary>
        /// Retrieves a list of tax rates based on the item upc.
        /// </summary>
        /// <param name="upc">Item upc.</param>
        /// <returns></returns>
        IEnumerable<TaxRate> GetProductTaxesByUPC(string upc);

        /// <summary>
        /// Retrieves list of products with taxes.
        /// </summary>
        /// <returns></returns>
        IList<ProductTaxModel> GetAllProductTaxes();

        /// <summary>
        /// Retrievs a list of products with taxes.
        /// </summary>
        /// <returns></returns>
        IList<ProductEditTaxModel> GetProductTaxes(long productId);

        /// <summary>
        /// Retrieves a list of firearm taxes.
        /// </summary>
        IList<TaxRate> GetFirearmTaxes();

        /// <summary>
        /// Updates product taxes in configuration UI.
        /// </summary>
        /// <param name="productTaxModels"></param>
        void UpdateProductTaxModels(IList<ProductTaxModel> productTaxModels);

        /// <summary>
        /// Rounds the tax amount for an entire line item quantity.
        /// </summary>
        decimal RoundTaxAmount(decimal taxRateValue, decimal priceCharged, int quantity, int taxRateId, int i);

        /// <summary>
        /// Rounds the tax amount.
        /// </summary>
        /// <param name="amount">The amount.</param>
        /// <param name="taxRateId">The tax rate ID.</param>
        /// <returns></returns>
        decimal RoundTaxAmount(decimal amount, int taxRateId);

        /// <summary>
        /// Gets the product tax if it exists.
        /// </summary>
        ProductTax GetProductTax(TALLARIOEntities context, long productId, int taxTypeId);

        /// <summary>
        /// Determines whether a given Product can have taxes added to it.
        /// </summary>
        bool CanAddTax(TALLARIOEntities context, long productId);

        /// <summary>
        /// Adds a tax to the filtered product.
        /// </summary>
        void AddProductTax(TALLARIOEntities context, long productId, int taxTypeId);

        /// <summary>
        /// Adds a tax to the filtered products.
        /// </summary>
        void BulkAddProductTax(TALLARIOEntities context, IQueryable<Product> products, int taxTypeId);

        /// <summary>
        /// Removes a tax from the specified product.
        /// </summary>
        void DeleteProductTax(TALLARIOEntities context, long productId, int taxTypeId);

        /// <summary>
        /// Removes a tax from the filtered products.
        /// </summary>
        void BulkDeleteProductTax(TALLARIOEntities context, IQueryable<Product> products, int taxTypeId);
    }
}
