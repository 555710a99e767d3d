/*
 * Searches the active products of the current company and store that have a non-blank UPC. The
 * results can be narrowed by the request's exclusion flags and an optional list of product ids,
 * and they are returned as search models sorted by UPC. Both public entry points build on the
 * private GetProducts base query. Each one opens its own TALLARIOEntities context and materializes
 * its results with ToList before that context is disposed.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.Product;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.QueryFilters;

namespace AxisBusinessService.Implementation.ProductServices
{
    [Export(typeof(IProductSearchBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductSearchBusinessService : IProductSearchBusinessService
    {
        public IEnumerable<ProductSearchModel> SearchProducts(ProductSearchRequestModel request)
        {
            // An empty id list means that no id filter is applied.
            return SearchProducts(request, Enumerable.Empty<long>());
        }

        public IEnumerable<ProductSearchModel> SearchProducts(ProductSearchRequestModel request, IEnumerable<long> productIDs)
        {
            using (var context = new TALLARIOEntities())
            {
                // The filters below are composed on an IQueryable, so all of them run in the
                // database as one query when ToList is called.
                var products = GetProducts(context);

                if (request.ExcludeCases)
                {
                    products = products.Where(x => !x.IsCase);
                }

                // This flag drops products that have any RangeClassTypes, while
                // ExcludeRangeClassProducts further down drops products that have active lane
                // products.
                if (request.ExcludeClasses)
                {
                    products = products.Where(x => !x.RangeClassTypes.Any());
                }

                if (request.ExcludeFirearms)
                {
                    products = products.Where(pp => !pp.IsFirearm);
                }

                if (request.ExcludeMemberships)
                {
                    products = products.Where(p => !p.Memberships.Any());
                }

                if (request.ExcludeProductKits)
                {
                    products = products.Where(p => !p.IsProductKit);
                }

                if (request.ExcludeReservedProducts)
                {
                    products = products.Where(p => !p.ReservedProductID.HasValue);
                }

                if (request.ExcludeRangeClassProducts)
                {
                    // Only active lane products count, so inactive links do not exclude a product.
                    products = products.Where(p => !p.LaneProducts.Any(x => x.Active));
                }

                if (request.ExcludeNonStockProducts)
                {
                    products = products.Where(p => p.IsStockItem);
                }

                if (request.ExcludeSerialItems)
                {
                    // Only active serial UPCs count toward excluding a product.
                    products = products.Where(p => !p.SerialUPCs.Any(x => x.Active));
                }

                // The id filter is applied only when ids were given, and Contains becomes an IN
                // list in the query.
                if (productIDs.Any())
                {
                    products = products.Where(product => productIDs.Contains(product.ProductID));
                }

                // ToList runs the query while the context is still open; sorting by UPC happens
                // after the projection.
                return GetModels(products)
                    .OrderBy(x => x.ProductUPC)
                    .ToList();
            }
        }

        /// <summary>
        /// The projection runs inside the query, so only these fields are read, and the
        /// manufacturer name comes through the navigation property.
        /// </summary>
        private IEnumerable<ProductSearchModel> GetModels(IQueryable<Product> products)
        {
            return products.Select(
                product => new ProductSearchModel
                {
                    ProductID = product.ProductID,
                    ProductUPC = product.ProductUPC,
                    ProductDescription = product.ProductDescription,
                    PhysicalQoH = product.PhysicalQoH,
                    RetailPrice = product.Price,
                    Manufacturer = product.ManufacturerAttribute.Name,
                    ManufacturerNumber = product.ManufacturerReference
                });
        }

        /// <summary>
        /// Returns full entities for the given ids; unlike SearchProducts, an empty id list here
        /// yields an empty result.
        /// </summary>
        public IEnumerable<Product> GetProducts(IEnumerable<long> productIDs)
        {
            using (var context = new TALLARIOEntities())
            {
                return GetProducts(context).Where(product => productIDs.Contains(product.ProductID)).ToList();
            }
        }

        /// <summary>
        /// Trim removes UPCs that are empty or contain only whitespace.
        /// </summary>
        private IQueryable<Product> GetProducts(TALLARIOEntities context)
        {
            return context.Products
                .Include(x => x.DepartmentAttribute)
                .Include(x => x.ManufacturerAttribute)
                .Where(BaseFilters<Product>.IsCompanyStore)
                .Where(BaseFilters<Product>.IsActive)
                .Where(x => x.ProductUPC.Trim() != string.Empty);
        }
    }
}
