/*
 * Serves product business operations: min/max replenishment recommendations for the auto-order
 * vendor, product lookups by ID or UPC, checks for whether a product is tied up in active
 * documents, kit validation, and upkeep of quantities and cost of goods sold. Replenishment is a
 * chain of private calls that share instance fields: the vendor is loaded first, and every later
 * step reads it. Most lookups delegate to IProductDataService inside a ServiceDataAccessHandle
 * block. The overloads taking a TALLARIOEntities context only change entities on that context and
 * leave saving to the caller, and they send case products on to their unit products through active
 * CaseQuantity rows.
 */
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using Axis.Shared.Common.Logging;
using AxisBaseBusinessService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Submit;
using AxisBusinessService.Model.ProductServices;
using AxisBusinessService.Model.PurchaseOrderModel;
using AxisBusinessService.Model.Requests;
using AxisCommonModel.Product;
using AxisDataService.Interfaces.Product;
using AxisDataService.Interfaces.VendorServices;
using AxisExceptionTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;

namespace AxisBusinessService.Implementation.ProductServices
{

    /// <summary>
    /// MEF exports this class as IProductBusinessService, and NonShared creation gives each import
    /// its own instance, so the replenishment fields below are not shared between importers.
    /// </summary>
    [Export(typeof(IProductBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductBusinessService : BusinessServiceBase, IProductBusinessService
    {
        /// <summary>
        /// Products with a non-zero min value, loaded at the start of
        /// GenerateMinMaxBasedReplenishmentRecommendations and walked by
        /// AddMinMaxReplenishmentRecommendations.
        /// </summary>
        private ICollection<Product> _productsToCheck;
        /// <summary>
        /// Accumulates recommendations and is never cleared, so a second replenishment run on the
        /// same instance returns the earlier entries as well as the new ones.
        /// </summary>
        private readonly ICollection<ReplenishmentRecommendation> _replenishmentRecommendations = new List<ReplenishmentRecommendation>();
        /// <summary>
        /// Set by GearfireReplenishment, and must be set before IsAutoOrder, QuantityToAutoOrder or
        /// CreateAutoOrderRecommendation run, because each of them dereferences it.
        /// </summary>
        private Vendor _autoOrderVendor;
        private readonly IAutoOrderVendorBusinessService _autoOrderVendorBusinessService;
        private readonly IEmployeeSettings _employeeSettings;
        private readonly ICompanyStoreSettings _companyStoreSettings;

        [ImportingConstructor]
        public ProductBusinessService(IEmployeeSettings employeeSettings,
                                       ICompanyStoreSettings companyStoreSettings,
                                       IAutoOrderVendorBusinessService autoOrderVendorBusinessService)
        {
            _employeeSettings = employeeSettings;
            _companyStoreSettings = companyStoreSettings;
            _autoOrderVendorBusinessService = autoOrderVendorBusinessService;
        }

        /// <summary>
        /// Loads candidate products, makes sure the configured auto-order vendor exists and is
        /// flagged for auto order, then adds one recommendation per qualifying product with a
        /// non-zero quantity and returns the shared list.
        /// </summary>
        public ICollection<ReplenishmentRecommendation> GenerateMinMaxBasedReplenishmentRecommendations()
        {
            using (ServiceDataAccessHandle)
            {
                _productsToCheck = DataServiceUnitOfWork.ResolveDataService<IProductDataService>().GetProductsWithNonZeroMinValues();
                // Only one vendor key is supported; any other value, including an unset one, ends
                // the run with a BusinessServiceException before any recommendation is built.
                var replenishmentSetupResult = _autoOrderVendorBusinessService.GetAutoOrderVendor();

                if (replenishmentSetupResult == AutoOrderVendorKeyEnum.Gearfire)
                    GearfireReplenishment();

                else
                    throw new BusinessServiceException("Default Auto Order Vendor Not Set.");

                // Runs only after the vendor branch succeeds, since the recommendation steps read
                // _autoOrderVendor.
                AddMinMaxReplenishmentRecommendations();

                return _replenishmentRecommendations;
            }
        }

        /// <summary>
        /// Loads the vendor into _autoOrderVendor and turns on its IsAutoOrder flag if it is off.
        /// </summary>
        private void GearfireReplenishment()
        {
            _autoOrderVendor = DataServiceUnitOfWork.ResolveDataService<IVendorDataService>().GetGearfireVendor();

            // A missing vendor record aborts replenishment, because every later step needs its
            // VendorID and ProductVendors.
            if (_autoOrderVendor == null) throw new BusinessServiceException(AxisConstantLibrary.Purchasing.GearfireVendorNotSetup);

            // When the flag is already true, nothing changes and no save is issued; otherwise the
            // flag change is persisted at once.
            if (_autoOrderVendor.IsAutoOrder == true) return;

            _autoOrderVendor.IsAutoOrder = true;

            SaveChanges();
        }

        private void AddMinMaxReplenishmentRecommendations()
        {
            // Committed sums are read once for the whole run and handed to each product's quantity
            // resolution; a null result becomes an empty list so the resolver never receives null.
            IList<ProductCommittedQuantitySum> productCommittedQuantitySums = DataServiceUnitOfWork
                .ResolveDataService<IProductDataService>().GetProductCommittedQuantitySums() ?? new List<ProductCommittedQuantitySum>();

            foreach (var product in _productsToCheck)
            {
                AddRecommendationIfNecessary(product, productCommittedQuantitySums);
            }
        }

        /// <summary>
        /// Adds a recommendation only when the product qualifies for auto order and its resolved
        /// quantity is non-zero; a resolver failure yields 0 and so produces no recommendation.
        /// </summary>
        private void AddRecommendationIfNecessary(Product product, IList<ProductCommittedQuantitySum> productCommittedQuantitySums)
        {
            if (IsAutoOrder(product))
            {
                var quantityToAutoOrder = QuantityToAutoOrder(product, productCommittedQuantitySums);

                if (quantityToAutoOrder != 0)
                {
                    CreateAutoOrderRecommendation(product, quantityToAutoOrder);
                }
            }
        }

        /// <summary>
        /// A product qualifies when its AutoOrder flag is "A" or "Y", its physical quantity on hand
        /// is not negative, and the auto-order vendor has an active ProductVendor link to it.
        /// </summary>
        private bool IsAutoOrder(Product product)
        {
            if (product.AutoOrder == "A" || product.AutoOrder == "Y")
            {
                // A negative on-hand quantity excludes the product even when the flag is set; zero
                // still qualifies.
                if (product.PhysicalQoH < 0)
                {
                    return false;
                }
                else
                {
                    // Example: a product flagged "Y" with on-hand quantity 0 qualifies only if one
                    // of the vendor's ProductVendors has its ProductID and Active set to true.
                    return _autoOrderVendor.ProductVendors.Any(pv => pv.ProductID == product.ProductID && pv.Active == true);
                }
            }
            return false;
        }

        /// <summary>
        /// Resolves the order quantity through an IProductQtyToOrderResolver from the service
        /// locator, passing the product, the auto-order vendor and the shared committed sums.
        /// </summary>
        private int QuantityToAutoOrder(Product product, IList<ProductCommittedQuantitySum> productCommittedQuantitySums)
        {
            IProductQtyToOrderResolver productQtyToOrderResolver = ServiceLocator.GetInstance<IProductQtyToOrderResolver>();
            int orderQuantity = 0;

            try
            {
                // A BusinessServiceException here is logged with the store key and stack trace and
                // swallowed, leaving orderQuantity at 0 so the product is skipped; any other
                // exception type propagates and ends the run.
                orderQuantity = productQtyToOrderResolver.ResolveProductQtyToOrder(product.ProductID, _autoOrderVendor.VendorID, productCommittedQuantitySums);
            }
            catch (BusinessServiceException ex)
            {
                string storeKey = ServiceLocator.GetInstance<ICompanyStoreSettings>().StoreKey;
                LogManager.WriteException(ex, string.Format("Error Occurred during resolving quantity to auto order. Store Key {0}.", storeKey) + ex.StackTrace);
            }

            return orderQuantity;
        }

        /// <summary>
        /// Builds a Generic recommendation for the auto-order vendor with the resolved amount and
        /// appends it to the shared list.
        /// </summary>
        private void CreateAutoOrderRecommendation(Product product, int amountToOrder)
        {
            var recommendation = new ReplenishmentRecommendation()
            {
                ProductID = product.ProductID,
                RecommendationType = ReplenishmentRecommendationType.Generic,
                VendorID = _autoOrderVendor.VendorID,
                RecommendedAmountToOrder = amountToOrder
            };

            _replenishmentRecommendations.Add(recommendation);
        }

        public bool IsProductAClass(long productId)
        {
            return ResolveDataService<IProductDataService>().IsProductAClass(productId);
        }

        public bool IsProductARangeUseItem(long productId)
        {
            return ResolveDataService<IProductDataService>().IsProductARangeUseItem(productId);
        }

        /// <summary>
        /// Runs the data service search and converts the match to a ProductModel; when no product
        /// matches, the null-conditional returns null instead of throwing.
        /// </summary>
        public ProductModel GetProduct(ProductSearchRequest request)
        {
            using (ServiceDataAccessHandle)
            {
                var result = ResolveDataService<IProductDataService>().GetProduct(request);

                return result?.ConvertToModel();
            }
        }

        /// <summary>
        /// Loads by primary key through the data access service and returns null for an unknown ID.
        /// </summary>
        public ProductModel GetProductById(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                var result = DataServiceUnitOfWork.DataAccessService.GetById<Product>(productId);
                return result?.ConvertToModel();
            }
        }

        public IEnumerable<Product> GetProductsWithManufacturerCommittedQty()
        {
            using (ServiceDataAccessHandle)
            {
                // ToList materialises the results inside the handle block, so the caller gets a
                // filled list rather than a deferred query.
                return ResolveDataService<IProductDataService>().GetProductsWithManufacturerCommittedQty().ToList();
            }
        }

        /// <summary>
        /// Returns the name of the product's manufacturer attribute, or null when no product has
        /// that ID.
        /// </summary>
        public string GetProductManufacturer(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                var result = DataServiceUnitOfWork.DataAccessService.GetById<Product>(productId);
                return result?.ManufacturerAttribute.Name;
            }
        }

        public List<ProductModel> GetAliasProducts(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().GetAliasProducts(productId).Select(x => x.ConvertToModel()).ToList();
            }
        }

        /// <summary>
        /// Converts every product returned for the given IDs to a model and materialises the list
        /// immediately.
        /// </summary>
        public IEnumerable<ProductModel> GetProductsFromIDList(IEnumerable<long> productIDs)
        {
            return ResolveDataService<IProductDataService>().GetProductsFromIDList(productIDs).Select(x => x.ConvertToModel()).ToList();
        }

        public bool IsProductACaseOrCaseItem(string upc)
        {
            return ResolveDataService<IProductDataService>().IsProductACaseOrCaseItem(upc);
        }

        /// <summary>
        /// A product counts as serialized when it is a firearm or has at least one active serial
        /// UPC; the product is loaded by ID without a null check, so the ID must exist.
        /// </summary>
        public bool IsSerializedProduct(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                var product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(productId);
                return product.IsFirearm || product.SerialUPCs.Any(x => x.Active);
            }
        }

        /// <summary>
        /// Looks the product up by UPC through GetProduct; an unknown UPC gives false, as do
        /// firearms, even when they are serialized.
        /// </summary>
        public bool IsSerializedNonFirearmProduct(string upc)
        {
            var model = GetProduct(new ProductSearchRequest(upc, ProductSearchOptions.SearchByUpc));
            return model != null && !model.IsFirearm && model.IsSerialized;
        }

        /// <summary>
        /// Returns the department attribute name, or null when no product has that ID.
        /// </summary>
        public string GetProductDepartment(long productId)
        {
            var product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(productId);
            return product?.DepartmentAttribute.Name;
        }

        public long GetActiveOrInactiveProductIdByUpc(string upc)
        {
            using (ServiceDataAccessHandle)
            {
                // Leading and trailing whitespace is removed before the lookup, so " 123 " matches
                // a product stored as "123".
                upc = upc.Trim();
                return ResolveDataService<IProductDataService>().GetActiveOrInactiveProductIdByUpc(upc);
            }
        }

        /// <summary>
        /// Matches the UPC within the configured store and company only.
        /// </summary>
        public Product GetProductByUPC(string upc, bool ignoreActiveFlag = false)
        {
            var productQueryResult = DataServiceUnitOfWork.DataAccessService.All<Product>()
                                .Where(p => p.StoreID == _companyStoreSettings.StoreId
                                         && p.CompanyID == _companyStoreSettings.CompanyId
                                         && p.ProductUPC == upc);
            // With ignoreActiveFlag the first match is returned whatever its Active value;
            // otherwise only an active match is returned, and null when none exists.
            return ignoreActiveFlag
                ? productQueryResult.FirstOrDefault()
                : productQueryResult.FirstOrDefault(p => p.Active);
        }

        /// <summary>
        /// Finds a product in the configured store and company by its reserved product ID, or null
        /// when there is none.
        /// </summary>
        public Product GetProductByReservedProductID(int reservedProductId)
        {
            return DataServiceUnitOfWork.DataAccessService.All<Product>().FirstOrDefault(p => p.StoreID == _companyStoreSettings.StoreId && p.CompanyID == _companyStoreSettings.CompanyId && p.ReservedProductID == reservedProductId);
        }

        public List<string> GetAllUpcs()
        {
            using (ServiceDataAccessHandle)
            {
                // Returns each distinct UPC across all products read through All<Product>, with no
                // store or active filter.
                return DataServiceUnitOfWork.DataAccessService.All<Product>().Select(p => p.ProductUPC).Distinct().ToList();
            }
        }

        /// <summary>
        /// Returns the ID of the first active product with this UPC in the configured store,
        /// filtered by store only, through a no-tracking query.
        /// </summary>
        public long GetActiveProductIdByUPC(string upc)
        {
            using (ServiceDataAccessHandle)
            {
                // FirstOrDefault on the projected long gives 0 when nothing matches, so callers
                // treat 0 as not found.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<Product>()
                            .Where(p => p.Active
                                     && p.StoreID == _companyStoreSettings.StoreId
                                     && p.ProductUPC == upc)
                            .Select(p => p.ProductID).FirstOrDefault();
            }
        }

        public bool IsProductInKit(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().IsProductInKit(productId);
            }
        }

        public bool IsProductInActiveLayaway(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().IsProductInActiveLayaway(productId);
            }
        }

        public bool IsProductInActiveLaneProduct(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().IsProductInActiveLaneProduct(productId);
            }
        }

        public bool IsProductInActiveSpecialOrder(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().IsProductInActiveSpecialOrder(productId);
            }
        }

        public bool IsProductInActiveWorkOrder(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().IsProductInActiveWorkOrder(productId);
            }
        }

        public bool IsProductInActiveSerialTrack(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().IsProductInActiveSerialTrack(productId);
            }
        }

        public bool IsProductInActivePurchaseOrder(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().IsProductInActivePurchaseOrder(productId);
            }
        }

        public bool IsProductInActiveReceiving(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().IsProductInActiveReceiving(productId);
            }
        }

        public bool IsProductInActiveInventoryGroup(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().IsProductInActiveInventoryGroup(productId);
            }
        }

        public bool IsProductInActiveSalesOrder(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().IsProductInActiveSalesOrder(productId);
            }
        }

        public bool IsProductInActiveSuspend(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().IsProductInActiveSuspend(productId);
            }
        }

        public bool IsProductInActiveProductHold(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().IsProductInActiveProductHold(productId);
            }
        }

        public bool IsProductQohNotEqualZero(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().IsProductQohNotEqualZero(productId);
            }
        }

        public bool IsProductIDZero(long productId)
        {
            return productId == 0;
        }

        public bool IsProductAMembership(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IProductDataService>().IsProductAMembership(productId);
            }
        }
        /// <summary>
        /// Returns an empty string when the kit is valid and a message otherwise; with isRegister
        /// set, the kit must also have active items whose prices add up to the kit price before its
        /// items are checked.
        /// </summary>
        public string IsValidKit(Product productKit, bool isRegister)
        {
            if(isRegister)
            {
                // A kit with no active items cannot be sold at the register.
                if (productKit.ProductKitItems.Count(kitItem => kitItem.Active) == 0)
                    return "This Kit needs to be updated before it can be sold. Please ask your Inventory Manager to make appropriate adjustments.";

                // Example: active items 2 × 5.00 and 1 × 10.00 sum to 20.00, so a kit priced 20.00
                // passes and one priced 19.99 gets the update message.
                if (productKit.ProductKitItems.Where(kitItem => kitItem.Active).Sum(kitItem => kitItem.AdjustedRetailPrice * kitItem.Quantity) !=
                    productKit.Price)
                {
                    return "This Kit needs to be updated before it can be sold. Please ask your Inventory Manager to make appropriate adjustments.";
                }
            }
               

            // Each active kit item is reloaded by ProductID and checked with addingItemToKit set
            // to false, so ValidateKitItem returns the item's UPC instead of a sentence, and this
            // list gathers the UPCs of items that break a rule.
            List<string> invalidItems = productKit.ProductKitItems.Where(kitItem => kitItem.Active).Select(kitItem => ResolveDataService<IProductDataService>().GetProductById(kitItem.ProductID))
                .Select(prod => ValidateKitItem(prod, false)).Where(result => !String.IsNullOrEmpty(result)).ToList();

            // No offending items means the kit is valid, and the empty string is the success
            // signal.
            if (invalidItems.Count == 0)
            {
                return String.Empty;
            }

            // Outside the register, the message names the offending UPCs, joined with ", "; at the
            // register, a generic update message is shown instead.
            if (isRegister == false)
            {
                return "The following Item(s) need to be removed from the Kit before proceeding: " + String.Join(", ", invalidItems.ToArray());
            }
            else
                return "This Kit needs to be updated before it can be sold. Please ask your Inventory Manager to make appropriate adjustments.";
        }

        /// <summary>
        /// Checks a product against the kinds that may not go into a kit; the first rule that
        /// matches decides the result, so the order of the checks sets which reason is reported.
        /// </summary>
        public string ValidateKitItem(Product kitProduct, bool addingItemToKit)
        {
            // Each matching rule swaps "{variable}" for the kind of product; when addingItemToKit
            // is false, it returns the product's UPC instead, which is what IsValidKit collects.
            string errorMsg = "Selected product is a {variable}.  Please select a different product.";

            if (kitProduct.IsLicense)
            {
                if (addingItemToKit == false)
                {
                    return kitProduct.ProductUPC;
                }

                return errorMsg.Replace("{variable}", "License");
            }

            if (kitProduct.ReservedProductID == (int)AxisConstantLibrary.Enums.ReservedProductID.GiftCard)
            {
                if (addingItemToKit == false)
                {
                    return kitProduct.ProductUPC;
                }

                return errorMsg.Replace("{variable}", "Gift Card");
            }

            if (kitProduct.IsProductKit)
            {
                if (addingItemToKit == false)
                {
                    return kitProduct.ProductUPC;
                }

                return errorMsg.Replace("{variable}", "Kit");
            }

            if (kitProduct.IsFirearm)
            {
                if (addingItemToKit == false)
                {
                    return kitProduct.ProductUPC;
                }

                return errorMsg.Replace("{variable}", "Firearm");
            }

            // From this point the checks query the data service, while the earlier ones read flags
            // already on the product.
            if (ResolveDataService<IProductDataService>().IsProductAMembership(kitProduct.ProductID))
            {
                if (addingItemToKit == false)
                {
                    return kitProduct.ProductUPC;
                }

                return errorMsg.Replace("{variable}", "Membership");
            }

            if (ResolveDataService<IProductDataService>().IsProductARangeUseItem(kitProduct.ProductID))
            {
                if (addingItemToKit == false)
                {
                    return kitProduct.ProductUPC;
                }

                return errorMsg.Replace("{variable}", "Range Use Item");
            }

            if (ResolveDataService<IProductDataService>().IsProductAClass(kitProduct.ProductID))
            {
                if (addingItemToKit == false)
                {
                    return kitProduct.ProductUPC;
                }

                return errorMsg.Replace("{variable}", "Class");
            }

            if (ResolveDataService<IProductDataService>().IsProductASerializedNonFirearm(kitProduct.ProductID))
            {
                if (addingItemToKit == false)
                {
                    return kitProduct.ProductUPC;
                }

                return errorMsg.Replace("{variable}", "Serialized Non-Firearm");
            }

            // An empty string means the product may be used as a kit item.
            return String.Empty;
        }

        /// <summary>
        /// Blocks editing a kit that is referenced by an active layaway, work order, sales order or
        /// product hold, checked in that order; the first match is reported, and an empty string
        /// means editing is allowed.
        /// </summary>
        public string ValidateEditKitItem(Product kitProduct)
        {
            string errorMsg = "Cannot edit if Kit is part of a {0}.";

            if (ResolveDataService<IProductDataService>().IsProductInActiveLayaway(kitProduct.ProductID))
            {
                return String.Format(errorMsg, "Layaway");
            }

            if (ResolveDataService<IProductDataService>().IsProductInActiveWorkOrder(kitProduct.ProductID))
            {
                return String.Format(errorMsg, "Work Order");
            }

            if (ResolveDataService<IProductDataService>().IsProductInActiveSalesOrder(kitProduct.ProductID))
            {
                return String.Format(errorMsg, "Sales Order");
            }

            if (ResolveDataService<IProductDataService>().IsProductInActiveProductHold(kitProduct.ProductID))
            {
                return String.Format(errorMsg, "Product Hold");
            }

            return String.Empty;
        }

        public Product GetProductByProductId(long productId)
        {
            return ResolveDataService<IProductDataService>().GetProductById(productId);
        }

        /// <summary>
        /// Copies the editable fields of an existing product from the model, then recomputes its
        /// on-order and committed quantities against the current context before saving.
        /// </summary>
        public void SaveProduct(ProductModel p)
        {
            // The context is taken from the unit of work before the handle block and is passed to
            // the quantity recalculations below.
            TALLARIOEntities context = DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;

            using (ServiceDataAccessHandle)
            {
                // A model with ProductId 0 or below changes no entity, though SaveChanges still
                // runs.
                if (p.ProductId > 0)
                {
                    var product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(p.ProductId);
                    product.Active = p.IsActive;
                    product.AverageCost = p.AverageCost;
                    product.ProductDescription = p.Description;
                    product.IsCase = p.IsCase;
                    product.IsFirearm = p.IsFirearm;
                    product.IsStockItem = p.IsStockItem;
                    product.IsUserDefinedUPC = p.IsUserDefinedUPC;
                    product.IsUserDefinedUPCActive = p.IsUserDefinedUPCActive;
                    product.LastCost = p.LastCost;
                    product.ManufacturerReference = p.Manufacturer;
                    product.PhysicalQoH = p.PhysicalQoH;
                    product.Price = p.Price;
                    product.ProductUPC = p.UPC;
                    product.UnitQtyInCase = p.UnitQtyInCase;
                    product.UnvoucheredQty = p.UnvoucheredQty;
                    product.ManufacturerCommittedQty = p.ManufacturerCommittedQty;
                    // The recalculations come after PhysicalQoH and the other fields are copied,
                    // and UpdateCommonFields comes last.
                    product.UpdateQuantityOnOrder(context);
                    product.UpdateQuantityCommitted(context);
                    product.UpdateCommonFields();
                }
                SaveChanges();
            }
        }

        public ProductModel GetProductByProductVendor(ProductSearchRequest request)
        {
            var result = DataServiceUnitOfWork.ResolveDataService<IProductVendorDataService>().GetProductVendorCrossReference(request.Identifier, request.VendorId, false);

            return result?.Product.ConvertToModel();
        }

        /// <summary>
        /// Reads the product by ID and returns its HideProductDetailsDialog flag; the product must
        /// exist, because the result is not null-checked.
        /// </summary>
        public bool IsProductDetailsDialogHidden(long productId)
        {
            return ResolveDataService<IProductDataService>().GetProductById(productId).HideProductDetailsDialog;
        }

        public bool IsProductDetailsDialogHidden(string upc)
        {
            // The UPC lookup passes true for its second argument, as the matching setter below
            // does.
            return ResolveDataService<IProductDataService>().GetProductByUPC(upc, true).HideProductDetailsDialog;
        }

        /// <summary>
        /// Sets the hide flag on the product found by ID; an unknown ID changes nothing, but
        /// SaveChanges still runs.
        /// </summary>
        public void SetProductDetailsDialogVisibility(long productId, bool isHidden)
        {
            using (ServiceDataAccessHandle)
            {
                var product = ResolveDataService<IProductDataService>().GetProductById(productId);
                if (product != null)
                {
                    product.HideProductDetailsDialog = isHidden;
                }

                SaveChanges();
            }
        }

        /// <summary>
        /// Same as the ID overload, with the product found by UPC.
        /// </summary>
        public void SetProductDetailsDialogVisibility(string upc, bool isHidden)
        {
            using (ServiceDataAccessHandle)
            {
                var product = ResolveDataService<IProductDataService>().GetProductByUPC(upc, true);
                if (product != null)
                {
                    product.HideProductDetailsDialog = isHidden;
                }

                SaveChanges();
            }
        }

        /// <summary>
        /// Loads the product, marks it active and saves through the unit of work directly; the
        /// product must exist.
        /// </summary>
        public void ActivateProduct(long productId)
        {
            DataServiceUnitOfWork.DataAccessService.GetById<Product>(productId).Active = true;
            DataServiceUnitOfWork.Save();
        }

        public void CreateQohStockAdjustment(Product product, int adjustedQoH, int oldQoh, string reason)
        {
            ResolveDataService<IProductDataService>().CreateQohStockAdjustment(product, adjustedQoH, oldQoh, reason);
        }

        public Product GetFreightProduct()
        {
            return ResolveDataService<IProductDataService>().GetFreightProduct();
        }

        /// <summary>
        /// A product is valid for a sales order when it exists, has no reserved product ID, and is
        /// not a class, a membership or a range use item; an unknown ID returns false.
        /// </summary>
        public bool IsValidSalesOrderProduct(long productId)
        {
            var product = GetProductByProductId(productId);
            if (product != null)
            {
                return (product.ReservedProductID == null 
                    && !IsProductAClass(productId) 
                    && !IsProductAMembership(productId) 
                    && !IsProductARangeUseItem(productId));
            }

            return false;
        }

        /// <summary>
        /// Applies the sales order rules and also rejects serialized products, whether firearms or
        /// items with active serial UPCs.
        /// </summary>
        public bool IsValidWorkOrderProduct(long productId)
        {
            var product = GetProductByProductId(productId);
            if (product != null)
            {
                return (product.ReservedProductID == null 
                    && !IsProductAClass(productId)
                    && !IsProductAMembership(productId)
                    && !IsProductARangeUseItem(productId)
                    && !IsSerializedProduct(productId));
            }
            return false;
        }

        /// <summary>
        /// Ignores a null product; otherwise passes the product's own kit details to the full
        /// overload.
        /// </summary>
        public void UpdateCommittedQuantity(TALLARIOEntities context, Product product)
        {
            if (product == null)
            {
                return;
            }

            UpdateCommittedQuantity(context, product, product.ProductKitDetails);
        }

        /// <summary>
        /// Recomputes committed quantities on the given context: a mapped case product updates its
        /// unit product, a kit updates each active item in turn, and any other product updates
        /// itself.
        /// </summary>
        public void UpdateCommittedQuantity(TALLARIOEntities context, Product product, IEnumerable<ProductKitDetail> productKitDetails)
        {
            if (product == null)
            {
                return;
            }

            // When an active CaseQuantity maps this case to a unit, only the unit product is
            // recomputed, and the method returns before UpdateCommonFields runs on the case.
            if (product.IsCase) //Case logic
            {
                var caseQuantityConversion = GetCaseQuantityForCaseProduct(context, product);
                if (caseQuantityConversion != null)
                {
                    Product unitProduct = context.Products.SingleOrDefault(p => p.ProductUPC == caseQuantityConversion.UnitUPC);
                    if (unitProduct != null)
                    {
                        unitProduct.UpdateQuantityCommitted(context);
                    }

                    // The return happens whether or not the unit product was found, so a mapped
                    // case never falls through to the kit or plain-product logic.
                    return;
                }
            }

            if (product.IsProductKit)
            {
                // Kit items are queried from the context by ProductKitID, keeping only the active
                // ones.
                IQueryable<ProductKitItem> productKitItems = context.ProductKitItems.Where(prod => prod.ProductKitID == product.ProductID && prod.Active);
                foreach (ProductKitItem productDetail in productKitItems)
                {
                    // The loaded navigation property is used when present, otherwise the product
                    // is looked up by ID; the recursion applies the case and kit rules to each
                    // item.
                    Product kitItem = productDetail.Product ??
                                      context.Products.FirstOrDefault(prod => prod.ProductID == productDetail.ProductID);
                    UpdateCommittedQuantity(context, kitItem);
                }
            }
            else
            {
                product.UpdateQuantityCommitted(context);
            }

            // Runs on the kit or plain product after its quantities are updated, but not on the
            // mapped cases that returned earlier.
            product.UpdateCommonFields();
        }

        /// <summary>
        /// Passes the product's own kit details to the full overload.
        /// </summary>
        public void UpdatePhysicalQoH(TALLARIOEntities context, Product product, int quantity)
        {
            UpdatePhysicalQoH(context, product, quantity, product.ProductKitDetails);
        }

        /// <summary>
        /// Adds quantity to physical on-hand stock: a mapped case moves stock to its unit product,
        /// a kit applies the same quantity to each kit detail's product, and a non-stock product is
        /// left unchanged.
        /// </summary>
        public void UpdatePhysicalQoH(TALLARIOEntities context, Product product, int quantity, IEnumerable<ProductKitDetail> productKitDetails)
        {
            // Unlike UpdateCommittedQuantity, a case whose unit product is missing falls through
            // to the kit or plain logic below.
            if (product.IsCase) //Case logic
            {
                var caseQuantityConversion = GetCaseQuantityForCaseProduct(context, product);
                if (caseQuantityConversion != null)
                {
                    Product unitProduct = context.Products.SingleOrDefault(p => p.ProductUPC == caseQuantityConversion.UnitUPC);
                    if (unitProduct != null)
                    {
                        UpdatePhysicalQoHForCase(product, unitProduct, quantity, caseQuantityConversion.UnitQuantity);
                        return;
                    }
                }
            }

            // Each kit detail's product gets the full quantity through the two-argument overload,
            // so its own kit details are reloaded from its navigation property.
            if (product.IsProductKit)
            {
                foreach (ProductKitDetail kitDetail in productKitDetails)
                {
                    Product kitItem = kitDetail.Product ??
                                          context.Products.FirstOrDefault(prod => prod.ProductID == kitDetail.ProductID);
                    UpdatePhysicalQoH(context, kitItem, quantity);
                }
            }
            else
            {
                // Non-stock items do not track on-hand quantity, so the method returns before
                // changing anything.
                if (!product.IsStockItem) return;
                product.PhysicalQoH += quantity;
                product.UpdateCommonFields();
            }
        }

        /// <summary>
        /// Sets the case product's on-hand quantity to 0 and adds whole-case quantities to the unit
        /// product. Example: caseQuantity 3 with unitsPerCase 6 adds 18 to the unit, and
        /// caseQuantity −1 takes 6 away.
        /// </summary>
        public void UpdatePhysicalQoHForCase(Product caseProduct, Product unitProduct, int caseQuantity, int unitsPerCase)
        {
            caseProduct.PhysicalQoH = 0;
            unitProduct.PhysicalQoH += unitsPerCase * caseQuantity;
            caseProduct.UpdateCommonFields();
            unitProduct.UpdateCommonFields();
        }

        /// <summary>
        /// Creates a new context for the calculation and disposes it when the result is returned.
        /// </summary>
        public decimal CalculateCostOfGoodsSold(Product product, int quantity)
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                return CalculateCostOfGoodsSold(context, product, quantity);
            }
        }

        public decimal CalculateCostOfGoodsSold(TALLARIOEntities context, Product product, int quantity)
        {
            return CalculateCostOfGoodsSold(context, product, quantity, null);
        }

        /// <summary>
        /// Works out cost of goods sold: a mapped case is costed as its unit product times the
        /// units per case, a kit is costed from its parts, and any other product uses average cost,
        /// or last cost when average cost is not positive.
        /// </summary>
        public decimal CalculateCostOfGoodsSold(TALLARIOEntities context, Product product, int quantity, IEnumerable<ProductKitDetail> kitDetails)
        {
            if (product.IsCase)
            {
                var caseQuantityConversion = GetCaseQuantityForCaseProduct(context, product);
                if (caseQuantityConversion != null)
                {
                    var unitProduct = context.Products.SingleOrDefault(p => p.ProductUPC == caseQuantityConversion.UnitUPC);
                    if (unitProduct != null)
                    {
                        // Example: 2 cases of 12 are costed as 24 units of the unit product.
                        return CalculateCostOfGoodsSold(context, unitProduct, quantity * caseQuantityConversion.UnitQuantity);
                    }
                }
            }

            if (product.IsProductKit)
            {
                // Without kit details, the kit is reloaded from the context and each kit product
                // is costed recursively with the same quantity, which is not multiplied by any
                // per-item quantity.
                if (kitDetails == null)
                {
                    kitDetails = context.Products.First(prod => prod.ProductID == product.ProductID).ProductKitDetails;
                    return kitDetails.Sum(kitProduct => CalculateCostOfGoodsSold(context, kitProduct.Product, quantity));
                }
                // With kit details supplied, their stored COGSAmount values are summed and
                // quantity is not used.
                return kitDetails.Sum(pkd => pkd.COGSAmount);
            }
            // Math.Abs gives a positive cost for negative quantities, and Math.Round uses banker's
            // rounding. Example: AverageCost 3.125 × −4 gives 12.50; AverageCost 0 with LastCost
            // 2.50 × 3 gives 7.50.
            return product.AverageCost > 0 ? Math.Round(product.AverageCost * Math.Abs(quantity), 2) : Math.Round(product.LastCost * Math.Abs(quantity), 2);
        }

        /// <summary>
        /// Resolves the unit product of a case through its active CaseQuantity row; SingleOrDefault
        /// throws if more than one product has the unit UPC, and null is returned when there is no
        /// mapping or no product.
        /// </summary>
        public Product GetUnitProduct(TALLARIOEntities context, Product caseProduct)
        {
            var productCase = GetCaseQuantityForCaseProduct(context, caseProduct);
            if (productCase != null)
            {
                return context.Products.SingleOrDefault(p => p.ProductUPC == productCase.UnitUPC);
            }

            return null;
        }

        /// <summary>
        /// The reverse of GetUnitProduct: finds the case product for a unit through an active
        /// CaseQuantity row, with the same SingleOrDefault rule.
        /// </summary>
        public Product GetCaseProduct(TALLARIOEntities context, Product unitProduct)
        {
            var unitCase = GetCaseQuantityForUnitProduct(context, unitProduct);
            if (unitCase != null)
            {
                return context.Products.SingleOrDefault(p => p.ProductUPC == unitCase.CaseUPC);
            }

            return null;
        }

        /// <summary>
        /// Returns the first active CaseQuantity row whose CaseUPC equals the product's UPC, or
        /// null; every case redirect in this class starts here.
        /// </summary>
        public CaseQuantity GetCaseQuantityForCaseProduct(TALLARIOEntities context, Product caseProduct)
        {
            return context.CaseQuantities.FirstOrDefault(cq => cq.Active && cq.CaseUPC == caseProduct.ProductUPC);
        }

        public CaseQuantity GetCaseQuantityForUnitProduct(TALLARIOEntities context, Product unitProduct)
        {
            return context.CaseQuantities.FirstOrDefault(cq => cq.Active && cq.UnitUPC == unitProduct.ProductUPC);
        }

        /// <summary>
        /// Returns every active case mapping for the unit, since a unit can belong to several
        /// cases, whereas GetCaseQuantityForUnitProduct keeps only the first.
        /// </summary>
        public IList<CaseQuantity> GetCaseQuantityForUnitProducts(Product unitProduct)
        {
            return DataServiceUnitOfWork.DataAccessService.All<CaseQuantity>().Where(cq => cq.Active && cq.UnitUPC == unitProduct.ProductUPC).ToList();
        }
    }
}
