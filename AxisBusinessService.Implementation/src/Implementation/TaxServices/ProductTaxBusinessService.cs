/*
 * Reads the tax rates that apply to a product or to firearms, splits a line's tax into per-unit
 * amounts, and turns product tax rows on or off. UpdateProductTaxModels compares each product's
 * starting tax types with the ticked ones and passes the differences to BulkAddProductTax and
 * BulkDeleteProductTax. Both bulk methods only change tracked entities in the context they are
 * given. Removal sets Active to false rather than deleting the row, and adding reuses an inactive
 * row when one exists. The five-argument RoundTaxAmount calls the two-argument overload, which
 * asks the tax type service for the rate's rounding method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.TaxServices;
using AxisBusinessService.Model.Product;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using TALLARIO.DataLayer.QueryFilters;
using Axis.Shared.Common.Helpers;
using LinqKit;
using LinqKit.Core;

namespace AxisBusinessService.Implementation.TaxServices
{
    /// <summary>
    /// MEF exports this as IProductTaxBusinessService, and NonShared gives each import its own
    /// instance.
    /// </summary>
    [Export(typeof(IProductTaxBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductTaxBusinessService : BusinessServiceBase, IProductTaxBusinessService
    {
        /// <summary>
        /// Supplies the company and store that scope the product and tax type queries;
        /// GetFirearmTaxes scopes by the base class's CompanyId and StoreId instead.
        /// </summary>
        private readonly ICompanyStoreSettings _companyStoreSettings;
        private readonly ITaxTypeBusinessService _taxTypeBusinessService;

        /// <summary>
        /// Returns local time, not UTC, and reads the clock again on every access.
        /// </summary>
        private static DateTime CurrentDateTime
        {
            get { return DateTime.Now;  }
        }

        [ImportingConstructor]
        public ProductTaxBusinessService(ICompanyStoreSettings companyStoreSettings, ITaxTypeBusinessService taxTypeBusinessService)
        {
            _companyStoreSettings = companyStoreSettings;
            _taxTypeBusinessService = taxTypeBusinessService;
        }

        /// <summary>
        /// Matches the first product with this UPC in the configured store only, not the company,
        /// and returns an empty list when there is none.
        /// </summary>
        public IEnumerable<TaxRate> GetProductTaxesByUPC(string upc)
        {
            using (var context = new TALLARIOEntities())
            {
                var product = context.Products.FirstOrDefault(x => x.ProductUPC == upc && x.StoreID == _companyStoreSettings.StoreId);
                if (product == null)
                    return new List<TaxRate>();

                foreach (var tax in product.ProductTaxRates)
                {
                    // Loads each rate's TaxType while the context is still open, because the
                    // context is disposed before the caller reads the result.
                    tax.TaxType = context.TaxTypes.FirstOrDefault(x => x.TaxTypeID == tax.TaxTypeID);
                }
                return product.ProductTaxRates;
            }
        }

        /// <summary>
        /// Collects the tax rates of every tax type listed in FirearmTaxes. It keeps only active
        /// rates in the current company and store whose window includes now, with StartDate
        /// inclusive, EndDate exclusive, and null meaning open; a rate whose EndDate equals now is
        /// dropped.
        /// </summary>
        public IList<TaxRate> GetFirearmTaxes()
        {
            using (var context = new TALLARIOEntities())
            {
                //Determine the taxType list from the Firearm Tax table
                var taxRates =
                    context.FirearmTaxes
                           .SelectMany(ft => ft.TaxType.TaxRates)
                           .Where(tr => tr.Active
                                        && (tr.StartDate == null || tr.StartDate <= CurrentDateTime)
                                        && (tr.EndDate == null || tr.EndDate > CurrentDateTime)
                                        && tr.CompanyID == CompanyId
                                        && tr.StoreID == StoreId)
                           .ToList();

                foreach (var tax in taxRates)
                {
                    // Loads TaxType before the context is disposed, as in GetProductTaxesByUPC.
                    tax.TaxType = context.TaxTypes.FirstOrDefault(x => x.TaxTypeID == tax.TaxTypeID);
                }

                return taxRates;
            }
        }

        /// <summary>
        /// Returns the tax for unit number i (zero-based) so that the units add up to the rounded
        /// line tax. Example with rate 0.07, price 1.50, quantity 3 and Math.Round: the line is
        /// 0.315, which rounds to 0.32, and 0.32/3 rounds to 0.11. The leftover is 0.32 - 0.33 =
        /// -0.01, so unit 0 gets 0.10 and units 1 and 2 get 0.11, totalling 0.32. A quantity of
        /// zero throws DivideByZeroException.
        /// </summary>
        public decimal RoundTaxAmount(decimal taxRateValue, decimal priceCharged, int quantity, int taxRateId, int i)
        {                        
            decimal taxAmount = RoundTaxAmount(taxRateValue * priceCharged * quantity, taxRateId);            
            decimal actualTax = Math.Round(taxAmount / quantity, 2, MidpointRounding.AwayFromZero);
            decimal leftOverTax = taxAmount - (actualTax * quantity);

            decimal rounder = 0.0M;

            // The leftover in cents is how many units, counting from index 0, get the one-cent
            // correction.
            if (Math.Abs(leftOverTax) * 100 >= (i + 1))
            {
                rounder = Math.Sign(leftOverTax) * .01M;
            }

            // Multiplying by the sign of quantity keeps the correction right for negative
            // quantities. Example: with quantity -3 the leftover is +0.01, and unit 0 still ends
            // at 0.10.
            actualTax += Math.Sign(quantity) * rounder;
            return actualTax;
        }

        /// <summary>
        /// Rounds to the cent. Rounding method 0 moves away from zero: 0.3101 becomes 0.32 and
        /// -0.3101 becomes -0.32. Any other method uses Math.Round's default to-even midpoint rule,
        /// so both 0.315 and 0.325 become 0.32. Each call looks up the method for the rate.
        /// </summary>
        public decimal RoundTaxAmount(decimal amount, int taxRateId)
        {
            if (_taxTypeBusinessService.GetRoundingMethodByTaxRateID(taxRateId) == 0)
                return amount >= 0
                           ? Math.Ceiling(amount * 100)/100
                           : Math.Floor(amount * 100)/100;
            else
                return Math.Round(amount, 2);
        }

        /// <summary>
        /// Returns the first row for this product and tax type whether it is active or not, or null
        /// when there is none.
        /// </summary>
        public ProductTax GetProductTax(TALLARIOEntities context, long productId, int taxTypeId)
        {
            return context.ProductTaxes
                          .FirstOrDefault(prodTax => prodTax.ProductID == productId
                                                     && prodTax.TaxTypeID == taxTypeId);
        }

        /// <summary>
        /// Returns false for a missing product, a gift card, deposit or freight reserved product,
        /// or a product kit.
        /// </summary>
        public bool CanAddTax(TALLARIOEntities context, long productId)
        {
            var product = context.Products
                                 .FirstOrDefault(prod => prod.ProductID == productId);
            if (product == null)
                return false;

            return !(product.ReservedProductID == (int)AxisConstantLibrary.Enums.ReservedProductID.GiftCard
                    || product.ReservedProductID == (int)AxisConstantLibrary.Enums.ReservedProductID.Deposit
                    || product.ReservedProductID == (int)AxisConstantLibrary.Enums.ReservedProductID.Freight
                    || product.IsProductKit);
        }

        public void AddProductTax(TALLARIOEntities context, long productId, int taxTypeId)
        {
            BulkAddProductTax(context,
                              context.Products.Where(prod => prod.ProductID == productId),
                              taxTypeId);
        }

        /// <summary>
        /// First reactivates matching inactive rows, then inserts new active rows for eligible
        /// products that the filter reports as lacking this tax type. Nothing is saved here.
        /// </summary>
        public void BulkAddProductTax(TALLARIOEntities context, IQueryable<Product> products, int taxTypeId)
        {
            //Filter down the products that can have a tax added to them.
            var canTaxProducts = products.AsExpandable().Where(ProductFilters.CanAddTax);

            //Filter down to the inactive producttax based on the passed id
            canTaxProducts
                .SelectMany(prod => prod.ProductTaxes)
                .Where(ProductTaxFilters.InactiveTaxTypeByID(taxTypeId))
                .Foreach(tax =>
                {
                    tax.Active = true;
                    tax.UpdateCommonFields();
                });

            // ToList pulls the product IDs before CreateProductTax builds entities in memory. The
            // outer Select is deferred and runs once, inside AddRange.
            var addedTaxes = canTaxProducts
                .Where(ProductFilters.DoesNotHaveTaxTypeID(taxTypeId))
                .Select(prod => prod.ProductID)
                .ToList()
                .Select(product => CreateProductTax(product, taxTypeId));

            context.ProductTaxes.AddRange(addedTaxes);
        }

        /// <summary>
        /// Soft-deletes by clearing Active. A missing or already inactive row is left unchanged.
        /// </summary>
        public void DeleteProductTax(TALLARIOEntities context, long productId, int taxTypeId)
        {
            var tax = GetProductTax(context, productId, taxTypeId);

            //Can't delete a non-existant tax.
            if (tax == null || !tax.Active)
                return;

            tax.Active = false;
            tax.UpdateCommonFields();
        }

        /// <summary>
        /// Deactivates the active rows of this tax type for the given products. Unlike the add
        /// path, it applies no eligibility filter.
        /// </summary>
        public void BulkDeleteProductTax(TALLARIOEntities context, IQueryable<Product> products, int taxTypeId)
        {
            products.SelectMany(prod => prod.ProductTaxes)
                    .Where(ProductTaxFilters.ActiveTaxTypeByID(taxTypeId))
                    .Foreach(taxType =>
                    {
                        taxType.Active = false;
                        taxType.UpdateCommonFields();
                    });
        }

        private ProductTax CreateProductTax(long productId, int taxTypeId)
        {
            // A new row starts active; SetCommonFields is used here, while existing rows get
            // UpdateCommonFields.
            var tax = new ProductTax
            {
                ProductID = productId,
                TaxTypeID = taxTypeId,
                Active = true,
            };
            tax.SetCommonFields();
            return tax;
        }

        /// <summary>
        /// Builds the edit grid. Tax types are the active, non-system ones in the configured
        /// company and store, sorted by value. Products are active, in scope, not kits and not in
        /// the exclusion list, sorted by UPC. Each product gets one entry per tax type, ticked when
        /// it has an active row of that type.
        /// </summary>
        public IList<ProductTaxModel> GetAllProductTaxes()
        {
            using (var context = new TALLARIOEntities())
            {
                var taxTypes = context.TaxTypes
                    .Where(tt => tt.Active
                        && tt.CompanyID == _companyStoreSettings.CompanyId
                        && tt.StoreID == _companyStoreSettings.StoreId
                        && !tt.IsSystem)
                    .OrderBy(it => it.TaxTypeValue)
                    .Select(taxType => new TaxItemModel { Id = taxType.TaxTypeID, Value = taxType.TaxTypeValue })
                    .ToList();

                //The reserved products that we don't want to support tax changes for
                var exclusionList = new int?[]
                {
                    4,
                    6,
                    8
                };

                // InitialTaxTypes keeps the starting state, which UpdateProductTaxModels later
                // compares with the edited TaxItems.
                var products = context.Products
                    .AsNoTracking()
                    .Where(p => p.Active && p.CompanyID == _companyStoreSettings.CompanyId
                             && p.StoreID == _companyStoreSettings.StoreId
                             && !p.IsProductKit
                             && !exclusionList.Contains(p.ReservedProductID))
                    .Select(product => new ProductTaxModel
                    {
                        Active = true,
                        Department = product.DepartmentAttribute.Name,
                        Manufacturer = product.ManufacturerAttribute.Name,
                        ItemDescription = product.ShortDescription,
                        Item = product.ItemAttribute.Name,
                        IsTaxable = true,
                        ProductId = product.ProductID,
                        ProductUpc = product.ProductUPC,
                        InitialTaxTypes = product.ProductTaxes.Where(x => x.Active).Select(x => x.TaxTypeID)
                    })
                    .OrderBy(pd => pd.ProductUpc)
                    .ToList();
                // Each product's TaxItems holds every tax type in the same order;
                // UpdateProductTaxModels reads the tax type list from the first product only.
                foreach (var product in products)
                {
                    var taxTypeViewListItem = taxTypes.Select(taxType => new TaxItemModel
                    {
                        Id = taxType.Id,
                        Value = taxType.Value,
                        Active = product.InitialTaxTypes.Any(x => x == taxType.Id)
                    });

                    product.TaxItems = taxTypeViewListItem.ToList();
                }

                return products;
            }
        }

        public IList<ProductEditTaxModel> GetProductTaxes(long productId)
        {
            // Loads the product through the base class's unit of work rather than a new context,
            // and returns an empty list when the product is not found.
            var productDataService = DataServiceUnitOfWork.DataAccessService.GetById<Product>(productId);

            if (productDataService == null)
                return new List<ProductEditTaxModel>();

            // Keeps active rows in the configured company whose tax type exists and is active,
            // sorted by tax type value.
            return productDataService.ProductTaxes
                          .Where(p => p.Active && p.CompanyID == _companyStoreSettings.CompanyId
                                    && p.TaxType != null && p.TaxType.Active)
                          .Select(p => new ProductEditTaxModel
                                  {
                                    TaxType = p.TaxType.TaxTypeValue,
                                    TaxDescription = p.TaxType.TaxTypeDescription,
                                    TaxRate = p.TaxType.TaxRate,
                                    TaxRateType = (int)p.TaxType.TaxRateType,
                                    ProductId = p.ProductID,
                                    ProductTaxId = p.ProductTaxID,
                                    TaxTypeId = p.TaxTypeID
                                  })
                          .OrderBy(p => p.TaxType)
                          .ToList();
        }

        /// <summary>
        /// An empty list returns early, so First below never throws. Example: InitialTaxTypes {5},
        /// with item 5 unticked and item 7 ticked, removes type 5 and adds type 7 for that product.
        /// </summary>
        public void UpdateProductTaxModels(IList<ProductTaxModel> productTaxes)
        {
            if (!productTaxes.Any())
                return;

            using (var context = new TALLARIOEntities())
            {
                // Every model is expected to carry the same tax types as the first one.
                var taxTypes = productTaxes.First().TaxItems;

                foreach (var taxItem in taxTypes)
                {
                    var taxTypeId = taxItem.Id;

                    // tax was added
                    var addedProductIDs = productTaxes
                       .Where(x => !x.InitialTaxTypes.Contains(taxTypeId) && x.TaxItems.Any(item => item.Id == taxTypeId && item.Active == true))
                       .Select(x => x.ProductId);

                    // tax was removed
                    var deletedProductIDs = productTaxes
                       .Where(x => x.InitialTaxTypes.Contains(taxTypeId) && !x.TaxItems.Any(item => item.Id == taxTypeId && item.Active == true))
                       .Select(x => x.ProductId);

                    // The ID sequences are evaluated from the in-memory models when this query
                    // runs.
                    var collection = context.Products
                       .Where(prod => addedProductIDs.Contains(prod.ProductID));
                    BulkAddProductTax(context, collection, taxTypeId);

                    collection = context.Products
                       .Where(prod => deletedProductIDs.Contains(prod.ProductID));
                    BulkDeleteProductTax(context, collection, taxTypeId);

                    // Saves once per tax type, so if a later type throws, the changes for earlier
                    // types are already committed.
                    context.SaveChanges();
                }
            }
        }
    }
}
