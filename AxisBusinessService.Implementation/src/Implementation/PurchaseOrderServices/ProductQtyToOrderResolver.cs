/*
 * Works out how many of a product to order from a vendor, so that stock climbs back to the
 * product's maximum level once it falls below its minimum. Initialize loads the product and its
 * min and max levels, then resolves the unit product behind it and every case built from that
 * unit. It totals on-hand, on-order and committed quantities in units, then divides them back into
 * the requested product's own measure. The order decision compares that net stock to the minimum;
 * the shortfall to the maximum is then rounded up to the vendor's package size for non-case
 * products. All working values sit in fields, so each call overwrites the previous call's state.
 */
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisCommonModel.Product;
using AxisDataService.Interfaces.Product;
using AxisDataService.Interfaces.PurchaseOrderServices;
using AxisExceptionTypes;
using VALSAVEX.Common.Infrastructure.Resources;
using Prism.Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    [Export(typeof(IProductQtyToOrderResolver))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductQtyToOrderResolver : BusinessServiceBase, IProductQtyToOrderResolver
    {
        private Product _product;
        /// <summary>
        /// Case products made from the unit, with each of their quantities already multiplied into
        /// units.
        /// </summary>
        private ICollection<ProductsConvertedByCaseQuantity> _parentsOfUnit;
        /// <summary>
        /// The unit behind the requested product, or the product itself with UnitQuantity 1 when it
        /// is not a case. Its UnitQuantity is the divisor that turns unit totals back into the
        /// requested product's measure.
        /// </summary>
        private ProductsConvertedByCaseQuantity _unitLevelProduct;
        /// <summary>
        /// These three hold quantities in the requested product's measure, rounded to two decimals;
        /// for example, 30 units of a 12-unit case gives 2.50.
        /// </summary>
        private decimal _qtyOnOrder;
        private decimal _qtyOnHand;
        private decimal _qtyCommitted;
        private int _minValue;
        private int _maxValue;
        private int _vendorId;
        private IProductDataService _productDataService;
        private IProductVendorDataService _productVendorDataService;
        private IPurchaseOrderDataService _purchaseOrderDataService;
        private IList<ProductCommittedQuantitySum> _productCommitted;


        /// <summary>
        /// Resolves all three data services from DataServiceUnitOfWork.
        /// </summary>
        public ProductQtyToOrderResolver()
        {
            Init(null, null, null);
        }

        /// <summary>
        /// Any service left null is resolved from DataServiceUnitOfWork, so callers can supply only
        /// the ones they want to replace.
        /// </summary>
        public ProductQtyToOrderResolver(IProductDataService productDataService = null,
            IProductVendorDataService productVendorDataService = null, IPurchaseOrderDataService purchaseOrderDataService = null)
        {
            Init(productDataService, productVendorDataService, purchaseOrderDataService);
        }

        private void Init(IProductDataService productDataService, IProductVendorDataService productVendorDataService, IPurchaseOrderDataService purchaseOrderDataService)
        {
            _productDataService = productDataService ?? DataServiceUnitOfWork.ResolveDataService<IProductDataService>();
            _productVendorDataService = productVendorDataService ?? DataServiceUnitOfWork.ResolveDataService<IProductVendorDataService>();
            _purchaseOrderDataService = purchaseOrderDataService ?? DataServiceUnitOfWork.ResolveDataService<IPurchaseOrderDataService>();
        }

        int IProductQtyToOrderResolver.ResolveProductQtyToOrder(long productId, int vendorId, IList<ProductCommittedQuantitySum> productCommitted)
        {
            using (ServiceDataAccessHandle)
            {
                // GetProductCommitted searches this list during Initialize, so it has to be set
                // first. It must not be null, since FirstOrDefault throws on a null source.
                _productCommitted = productCommitted;
                Initialize(productId, vendorId);
                var qtyOrdered = 0;
                // Returns 0 when net stock is at or above the minimum, or when the minimum is
                // below 1.
                if (UnderMinimumLevelForAutoOrder())
                {
                    qtyOrdered = CalculateQuantityToOrder();
                }
                return qtyOrdered;
            }
        
        }

        private void Initialize(long productId, int vendorId)
        {
            // Min and max are read before the unit lookup, so a product with both levels at 0
            // fails before any case data is queried.
            _product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(productId);
            InitMinMaxValues();
            _vendorId = vendorId;
            if (!AssociateParents(_product))
            {
                throw new BusinessServiceException("Failed to find unit product for case: " + _product.ShortDescription + " Product ID: " + _product.ProductID + " Product UPC: " + _product.ProductUPC);
            }
            // Example: take a 12-unit case whose unit has 6 on hand. The case itself holds 2 (24
            // units) and a 6-unit case holds 1 (6 units). That totals 36 units, which divides to
            // 3.00 cases.
            var qtyOnOrder = (_unitLevelProduct.UnitQuantityOnOrder) + (_parentsOfUnit.Sum(p => p.UnitQuantityOnOrder));
            _qtyOnOrder = Math.Round((decimal)qtyOnOrder / _unitLevelProduct.UnitQuantity, 2, MidpointRounding.AwayFromZero);
            // On-hand values were clamped at 0 per product before summing, so negative physical
            // stock does not reduce the total.
            var qtyOnHand = (_unitLevelProduct.UnitQuantityOnHand) + (_parentsOfUnit.Sum(p => p.UnitQuantityOnHand));
            _qtyOnHand = Math.Round((decimal)qtyOnHand / _unitLevelProduct.UnitQuantity, 2, MidpointRounding.AwayFromZero);
            var committedTotal = (_unitLevelProduct.UnitQuantityCommitted) + (_parentsOfUnit.Sum(p => p.UnitQuantityCommitted));
            _qtyCommitted = Math.Round((decimal)committedTotal / _unitLevelProduct.UnitQuantity, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Gets the associative relationships to product.  When a product is a case, it is converted to its unit, and parents refers to the cases that the unit makes up.
        /// </summary>
        /// <exception cref="BusinessServiceException"></exception>
        private bool AssociateParents(Product product)
        {

            if (product.IsCase)
            {
                // This returns null when the unit UPC has no product; the caller then stops the
                // calculation with an exception.
                _unitLevelProduct = convertByCaseQuantity(product);
            }
            else
            {
                //add the item itself
                _unitLevelProduct = new ProductsConvertedByCaseQuantity
                {
                    Product = product,
                    UnitQuantity = 1,
                    UnitQuantityOnOrder = GetQtyOnOrder(product),
                    UnitQuantityOnHand = Math.Max(0, product.PhysicalQoH),
                    UnitQuantityCommitted = GetProductCommitted(product.ProductID)
                };
            }

            if (_unitLevelProduct != null)
            {
                _parentsOfUnit = GetParentsOfUnit(_unitLevelProduct.Product);

            }
            return (_unitLevelProduct != null);
        }

        private int GetProductCommitted(long productId)
        {
            // Only the first entry for a product is used; a product absent from the list counts as
            // 0 committed.
            var committedByProduct = _productCommitted.FirstOrDefault(pc => pc.ProductId == productId);
            return committedByProduct == null ? 0 : committedByProduct.CommittedQuantityTotal;
        }

        /// <summary>
        /// Gets a "unit" quantity by converting a product by it's case quantity
        /// </summary>
        /// <exception cref="BusinessServiceException"></exception>
        private ProductsConvertedByCaseQuantity convertByCaseQuantity(Product parentProduct)
        {
            ProductsConvertedByCaseQuantity unitLevelProduct = null;
            var caseQuantity = _productDataService.GetProductCaseQuantity(parentProduct.ProductUPC);
            // A missing case quantity, or one of 0 or less, throws. A found record with no product
            // for its unit UPC instead returns null and leaves the failure to the caller.
            if (caseQuantity != null && caseQuantity.UnitQuantity > 0)
            {
                var product1 = _productDataService.GetProductByUPC(caseQuantity.UnitUPC, false);
                if (product1 != null)
                {
                    unitLevelProduct = new ProductsConvertedByCaseQuantity
                    {
                        Product = product1,
                        UnitQuantity = Math.Max(1, caseQuantity.UnitQuantity),
                        UnitQuantityOnOrder = GetQtyOnOrder(product1),
                        UnitQuantityOnHand = Math.Max(0, product1.PhysicalQoH),
                        UnitQuantityCommitted = GetProductCommitted(product1.ProductID)
                    };
                }
            }
            else
            {
                throw new BusinessServiceException("Failed to find case quantity for product: " + parentProduct.ShortDescription + " Product ID: " + parentProduct.ProductID + " Product UPC: " + parentProduct.ProductUPC);
            }
            return unitLevelProduct;
        }

        /// <summary>
        /// Gets the parents of unit.  i.e. the case,  if the passed product is the unit making up a case quantity.
        /// </summary>
        /// <param name="unitProduct">The unit product.</param>
        private ICollection<ProductsConvertedByCaseQuantity> GetParentsOfUnit(Product unitProduct)
        {
            ICollection<ProductsConvertedByCaseQuantity> parentProducts = new Collection<ProductsConvertedByCaseQuantity>();
            if (!string.IsNullOrEmpty(unitProduct.ProductUPC)) // Shouldn't be null or empty anyways, but Safety first....
            {
                var productCaseQuantities = _productDataService.GetProductCaseQuantitiesByUnitUPC(unitProduct.ProductUPC);
                if (productCaseQuantities != null)
                {
                    foreach (var caseQuantity in productCaseQuantities)
                    {
                        var product1 = _productDataService.GetProductByUPC(caseQuantity.CaseUPC, false);
                        // Case records with no matching product, or with a unit quantity of 0 or
                        // less, are skipped rather than failing the call.
                        if (product1 != null && caseQuantity.UnitQuantity > 0)
                        {
                            var productsQtyToOrder = new ProductsConvertedByCaseQuantity
                            {
                                Product = product1,
                                UnitQuantity = caseQuantity.UnitQuantity,
                                UnitQuantityOnOrder = (GetQtyOnOrder(product1) * caseQuantity.UnitQuantity),
                                UnitQuantityOnHand = Math.Max(0, product1.PhysicalQoH) * caseQuantity.UnitQuantity,
                                UnitQuantityCommitted = (GetProductCommitted(product1.ProductID) * caseQuantity.UnitQuantity)
                            };
                            parentProducts.Add(productsQtyToOrder);
                        }
                    }
                }
            }
            return parentProducts;
        }

        private void InitMinMaxValues()
        {
            // Both levels at 0 leave nothing to order against, so the call stops here.
            if ((_product.MinLevel == 0) && (_product.MaxLevel == 0))
            {
                throw new BusinessServiceException("Failed to retrieve min and max levels for : " + _product.ShortDescription + " Product ID: " + _product.ProductID);
            }
            _minValue = _product.MinLevel;
            // A max of 0 falls back to the min, so min 4 with max 0 orders back up to 4. Min 0
            // with a nonzero max passes here, but UnderMinimumLevelForAutoOrder then returns
            // false.
            _maxValue = (_product.MaxLevel == 0) ? _product.MinLevel : _product.MaxLevel;
        }

        private int GetQtyOnOrder(Product product)
        {
            var purchaseOrderDetails = _purchaseOrderDataService.GetOnOrderPurchaseOrderDetails(product.ProductID);

            if (purchaseOrderDetails == null)
            {
                return 0;
            }
            // Each on-order line counts the larger of ordered and received, so a line ordered for
            // 5 with 7 received adds 7.
            return purchaseOrderDetails.Sum(i => GetQtyOnOrder(i));
        }

        private int GetQtyOnOrder(PurchaseOrderDetail poDetail)
        {
            return Math.Max(poDetail.QtyOrdered, poDetail.QtyReceived ?? 0);
        }

        private int CalculateQuantity(int itemCount, Product product)
        {
            var qtyOrdered = 0;
            // Cases are ordered as counted; other products are rounded up to the vendor's package
            // size.
            qtyOrdered = product.IsCase
                             ? itemCount
                             : CalculateByPackage(itemCount);

            return qtyOrdered;
        }

        private bool UnderMinimumLevelForAutoOrder()
        {
            if (_minValue < 1)
            {
                return false;
            }
            // Net stock is on hand plus on order minus committed, rounded to a whole number with
            // midpoints away from zero. For example, 3.00 + 1.00 - 0.50 = 3.50 rounds to 4, which
            // is below a minimum of 5.
            var qty = (int)Math.Round((_qtyOnHand + _qtyOnOrder) - _qtyCommitted, 0, MidpointRounding.AwayFromZero);
            return qty < _minValue;
        }

        private int CalculateQuantityToOrder()
        {
            var itemCountToOrder = CalculateItemCountToOrder();
            var qtyToOrder = 0;
            if (itemCountToOrder > 0)
            {
                qtyToOrder = CalculateQuantity(itemCountToOrder, _product);
            }
            return qtyToOrder;
        }

        private int CalculateItemCountToOrder()
        {
            // Uses the same rounded net stock as UnderMinimumLevelForAutoOrder. With max 10 and a
            // net of 4 this gives 6, and a net above the max gives 0.
            return Math.Max(0, _maxValue - (int)Math.Round((_qtyOnHand + _qtyOnOrder) - _qtyCommitted, 0, MidpointRounding.AwayFromZero));
        }

        private int CalculateByPackage(int itemCountToOrder)
        {
            // With no cross reference for this product and vendor, the count is returned
            // unchanged.
            var productVendor = _productVendorDataService.GetProductVendorCrossReference(_product.ProductID, _vendorId, false);
            if (productVendor != null)
            {
                // A package quantity below 1 is treated as 1.
                var packageQty = Math.Max(1, productVendor.PackageQuantity);
                // Rounds up to a whole number of packages; for example, 6 items with a package of
                // 4 gives ceil(1.5) = 2 packages, so 8.
                return (int)(Math.Ceiling((decimal)itemCountToOrder / packageQty) * (decimal)packageQty);
            }
            return itemCountToOrder;
        }
    }

    /// <summary>
    /// Holds one product with its quantities in units. UnitQuantity is units per case (1 for a
    /// plain product), and for parent entries the on-order, on-hand and committed values are
    /// already multiplied by it.
    /// </summary>
    public class ProductsConvertedByCaseQuantity
    {
        public Product Product;
        public int UnitQuantityOnOrder;
        public int UnitQuantityOnHand;
        public int UnitQuantity;
        public int UnitQuantityCommitted;
    }
}
