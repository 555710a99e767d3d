/*
 * Applies a stock receipt to a product as a fluent chain that changes price, last cost, quantity
 * on order, on-hand quantity and average cost. SetRequest must be called first: it stores the
 * request, keeps the data-access handle and loads the product. For a case, it also loads the unit
 * product and the number of units per case. The Set and Adjust methods change the loaded entities
 * in memory, put quantity and cost on the unit product, and derive a case's average cost from it.
 * Complete then saves the changes and disposes the handle.
 */
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Interfaces;
using AxisBusinessService.Interfaces.CaseQuantityServices;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Requests;
using AxisCommonModel.Product;
using AxisDataService.Interfaces.Product;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using System.ComponentModel.Composition;
using Axis.Enterprise.Models;

namespace AxisBusinessService.Implementation.ProductServices
{
    [Export(typeof(IProductPricingBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductPricingBusinessService : BusinessServiceBase, IProductPricingBusinessService
    {
        #region - Private Data -
        private ProductPricingRequest _pricingRequest;
        private Product _itemProduct;
        private Product _unitProduct;
        /// <summary>
        /// This is the number of units per case; it stays 1 for non-case products, so the
        /// multiplications and divisions below leave their values unchanged.
        /// </summary>
        private int _unitQuantity = 1;
        /// <summary>
        /// The handle is taken in SetRequest, held across the chained calls, and disposed only in
        /// Complete.
        /// </summary>
        private ServiceDataAccessHandle _serviceDataAccessHandle;
        #endregion

        #region - Public Members -

        public IProductPricingBusinessService SetRequest(ProductPricingRequest request)
        {
            _pricingRequest = request;
            _serviceDataAccessHandle = this.ServiceDataAccessHandle;
            SetProducts();
            return this;
        }

        private void SetProducts()
        {
            _itemProduct = this.DataServiceUnitOfWork.DataAccessService.GetById<Product>(_pricingRequest.ProducId);

            // For a case, cost and quantity are rolled down to the unit product using the case's
            // unit quantity; otherwise _unitQuantity stays 1.
            if (_itemProduct.IsCase)
            {
                // The case quantity is looked up by the case's UPC, and it supplies both the units
                // per case and the UPC used to load the unit product.
                CaseQuantityModel caseQuantityModel = ResolveBusinessService<ICaseQuantityBusinessService>().GetCaseQuantity(new CaseQuantitySearchRequest(_itemProduct.ProductUPC));
                _unitQuantity = caseQuantityModel.UnitQuantity;
                _unitProduct = this.ResolveDataService<IProductDataService>().GetProductByUPC(caseQuantityModel.UnitUpc);
            }
        }

        public IProductPricingBusinessService SetProductPriceAndCost()
        {
            // Non-stock items skip all price and cost changes.
            if (!_itemProduct.IsStockItem) return this;
            //Set product retail price if there is price in pricingrequest
            if (_pricingRequest.Price.GetValueOrDefault() > 0)
            {
                _itemProduct.Price = _pricingRequest.Price.GetValueOrDefault();
                if (_itemProduct.IsWebPriceRetailPrice)
                {
                    _itemProduct.WebPrice = _pricingRequest.Price.GetValueOrDefault();
                }
            }

            // Only a case with a new cost rolls it down to the unit's
            // LastCost. Example: case cost 24 with 12 units gives a unit cost of 2.
            if (_itemProduct.IsCase && _pricingRequest.NewCost.HasValue)
            {
                // Update LastCost in UnitProduct
                _unitProduct.LastCost = _pricingRequest.NewCost.GetValueOrDefault() / _unitQuantity;
            }

            // Without a new cost, LastCost keeps its value.
            if (!_pricingRequest.NewCost.HasValue) return this;

            //Update the product last cost
            _itemProduct.LastCost = _pricingRequest.NewCost.GetValueOrDefault();

            return this;
        }

        public IProductPricingBusinessService SetQtyOnOrder()
        {
            //Update Qty On Order
            var context = this.DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
            _itemProduct.UpdateQuantityOnOrder(context);
            return this;
        }

        public IProductPricingBusinessService SetPhysicalQoH()
        {
            //Handle fireArm quantity and cost
            if (_itemProduct.IsFirearm)
            {
                var context = this.DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
                UnitProduct.UpdateFirearmProductAvgCost(context);
                return this;
            }

            //Calculate quantity
            int units = _pricingRequest.QtyReceived*_unitQuantity;

            //Calculate new cost
            decimal costTotal = (_pricingRequest.NewCost.GetValueOrDefault()) * _pricingRequest.QtyReceived;

            int unitQuantity = UnitProduct.PhysicalQoH + units;

            decimal onHandValue = UnitProduct.ValueOnHand;

            // When on-hand quantity is negative and the receipt makes it positive, the value is
            // recomputed as AverageCost times the negative quantity; for example, -4 at 5 gives
            // -20.
            if (UnitProduct.PhysicalQoH < 0 && unitQuantity > 0)
                onHandValue = UnitProduct.AverageCost * UnitProduct.PhysicalQoH;

           decimal unitTotalCost = (onHandValue) + costTotal;

            //Update product quantity and average cost
            if (unitQuantity > 0)
                UnitProduct.AverageCost = unitTotalCost / unitQuantity;

            if (_itemProduct.IsCase)
            {
                // A case's average cost is the unit average times the units per case, for example
                // 4.35 × 12 = 52.2.
                _itemProduct.AverageCost = _unitProduct.AverageCost*_unitQuantity;
            }

            UnitProduct.PhysicalQoH += _pricingRequest.QtyReceived * _unitQuantity;

            return this;
        }

        /// <summary>
        /// Re-prices the received quantity from oldCost to the request's NewCost. Example: old 20,
        /// new 24 and 2 received give +8, so 34 on hand at 4 becomes (136 + 8) / 34.
        /// </summary>
        public IProductPricingBusinessService AdjustAverageCost(decimal oldCost)
        {
            // Nothing changes when the unit has no positive on-hand quantity.
            if (UnitProduct.PhysicalQoH <= 0)
            {
                return this;
            }

            decimal newUnitCost = _pricingRequest.NewCost.GetValueOrDefault();

            int orderQty = _pricingRequest.QtyReceived;

            decimal chanageInTotalCost = (newUnitCost*orderQty) - (oldCost*orderQty);


            // The adjustment is skipped if it would push the value on hand below zero.
            if (UnitProduct.ValueOnHand + chanageInTotalCost < 0)
            {
                return this;
            }

            //Update product quantity and average cost
            decimal unitTotalCost = (UnitProduct.AverageCost*UnitProduct.PhysicalQoH);

            if (UnitProduct.PhysicalQoH > 0)
                UnitProduct.AverageCost = (unitTotalCost + chanageInTotalCost)/UnitProduct.PhysicalQoH;

            if (_itemProduct.IsCase)
            {
                _itemProduct.AverageCost = UnitProduct.AverageCost*_unitQuantity;
            }

            return this;
        }

        /// <summary>
        /// Call this last: it updates common fields on both products, saves, and disposes the
        /// handle even when saving throws.
        /// </summary>
        public void Complete()
        {
            try
            {
                _itemProduct.UpdateCommonFields();
                _unitProduct?.UpdateCommonFields();
                SaveChanges();
            }
            finally
            {
                _serviceDataAccessHandle.Dispose();
            }
        }
        #endregion

        #region - Private Members -

        /// <summary>
        /// Stock quantity and cost live on the unit product for a case, and on the product itself
        /// otherwise.
        /// </summary>
        private Product UnitProduct => _itemProduct.IsCase ? _unitProduct : _itemProduct;

        #endregion
    }
}
