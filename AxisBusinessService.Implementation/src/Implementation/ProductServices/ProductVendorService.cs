/*
 * Turns a vendor's catalog entries into store products and reads a product's vendor dates.
 * AddNewProducts and AutoAddProductFromVendorCatalog each open a transaction and pick catalog
 * details: the first by a list of detail ids, the second by one vendor part number. A product
 * whose UPC already exists is reactivated instead of added. AddProducts then shortens the maker
 * and class names, gets or creates the matching manufacturer, item and default department records,
 * builds products with one tax row per tax type, bulk-inserts them and sends them for data sync in
 * groups of five. The three read methods pass straight through to IProductVendorDataService.
 */
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using TALLARIO.DataLayer.Interfaces;
using FenveNor.Services.Core.Configuration;
using Axis.Shared.Common.Helpers;
using AutoMapper;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.InventoryManagement;
using AxisBusinessService.Interfaces.ProductServices;
using AxisDataService.Interfaces.Product;
using AxisExceptionTypes;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using System.Transactions;
using UIModels.DataSync;
using UIRequestProcessorService.Interfaces.DataSync;
using UITranslators.DataSync;
using AxisDataService.Interfaces;

namespace AxisBusinessService.Implementation.ProductServices
{
    /// <summary>
    /// A MEF export with NonShared creation, so every import gets its own instance with its own
    /// settings.
    /// </summary>
    [Export(typeof(IProductVendorService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductVendorService : BusinessServiceBase, IProductVendorService
    {
        private readonly ICompanyStoreSettings _companyStoreSettings;
        private readonly IEmployeeSettings _employeeSettings;

        /// <summary>
        /// The company/store and employee settings supply the CompanyID, StoreID and UpdateUserID
        /// stamped on every product and tax row built here.
        /// </summary>
        [ImportingConstructor]
        public ProductVendorService(ICompanyStoreSettings companyStoreSettings, IEmployeeSettings employeeSettings)
        {
            this._companyStoreSettings = companyStoreSettings;
            this._employeeSettings = employeeSettings;
        }

        public void AddNewProducts(int vendorId, IEnumerable<int> vendorCatalogDetailIds)
        {
            // An empty id list returns at once, so no transaction or data handle is opened.
            if (!vendorCatalogDetailIds.Any())
            {
                return;
            }

            // Required joins any ambient transaction or else starts one, with a ten-minute
            // timeout. If anything inside throws, for example GetVendor on an unknown vendor id,
            // Complete is skipped and the work rolls back when the scope is disposed.
            using (var transactionScope = new TransactionScope(TransactionScopeOption.Required, TimeSpan.FromMinutes(10)))
            {
                using (ServiceDataAccessHandle)
                {
                    TALLARIOEntities context = DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
                    // Throws DataServiceException when the vendor does not exist. Returns an empty
                    // list when the vendor has no catalogs.
                    List<VendorCatalogDetail> vendorCatalogDetails = GetActiveVendorCatalogDetails(context, vendorId, vendorCatalogDetailIds);
                    if (vendorCatalogDetails.Any())
                    {
                        var activeVendorCatalogDetailUPCs = vendorCatalogDetails.Select(detail => detail.UPC).ToList();
                        var existingProducts = context.Products.Where(p => activeVendorCatalogDetailUPCs.Contains(p.ProductUPC)).ToList();

                        // The reactivated products get no SaveChanges call here. They are saved by
                        // the SaveChanges calls inside AddProducts' attribute steps, and those
                        // steps run even when every detail is filtered out below.
                        existingProducts.Where(prod => !prod.Active).Foreach(prod => prod.Active = true);
                        var existingProductUPCs = existingProducts.Select(prod => prod.ProductUPC).ToList();
                        // For example, if the details have UPCs A, B and C and only B already
                        // exists (inactive), B is reactivated and only A and C are inserted.
                        vendorCatalogDetails = vendorCatalogDetails.Where(detail => !existingProductUPCs.Contains(detail.UPC)).ToList();
                        AddProducts(context, vendorCatalogDetails);
                    }
                }

                // This is reached only after the data handle above has been disposed.
                transactionScope.Complete();
            }
        }

        public Product AutoAddProductFromVendorCatalog(int vendorId, string vendorPartNumber)
        {
            using (var transactionScope = new TransactionScope(TransactionScopeOption.Required, TimeSpan.FromMinutes(10)))
            {
                // The helper opens its own data access handle. A null result still completes the
                // scope.
                var product = AddProductFromVendorCatalog(vendorId, vendorPartNumber);
                transactionScope.Complete();
                return product;
            }
        }

        private Product AddProductFromVendorCatalog(int vendorId, string vendorPartNumber)
        {
            using (this.ServiceDataAccessHandle)
            {
                var context = this.DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
                // The as cast yields null when the context is not a TALLARIOEntities. The caller
                // then gets null instead of an exception.
                if (context == null)
                {
                    return null;
                }

                // Loads every detail of every active catalog for this company, store and vendor.
                // The active flag and part number are then checked in memory below.
                var vendorCatalogDetails =
                    context.VendorCatalogs.Where(
                        x =>
                        x.Active && x.CompanyID == CompanyId && x.StoreID == StoreId &&
                        x.VendorID == vendorId && x.VendorCatalogDetails.Any())
                        .SelectMany(vc => vc.VendorCatalogDetails).ToList();
                if (!vendorCatalogDetails.Any())
                {
                    return null;
                }

                // If the part number appears in several catalogs, the first active match in the
                // returned order is used.
                VendorCatalogDetail vendorCatalogDetail =
                    vendorCatalogDetails.FirstOrDefault(
                        vcd => vcd.Active && vcd.VendorPartNumber == vendorPartNumber);
                if (vendorCatalogDetail == null)
                {
                    return null;
                }

                // An existing product with this UPC is returned instead of being duplicated. It is
                // reactivated and saved first if it was inactive.
                Product product = GetProductByUpc(context, vendorCatalogDetail.UPC);
                if (product != null)
                {
                    if (!product.Active)
                    {
                        product.Active = true;
                        product.UpdateCommonFields();
                        context.SaveChanges();
                    }
                    return product;
                }

                this.AddProducts(context, new List<VendorCatalogDetail> { vendorCatalogDetail });
                // The product is read back by UPC after the insert. If that read finds nothing,
                // the method returns null.
                product = GetProductByUpc(context, vendorCatalogDetail.UPC);
                if (product == null)
                {
                    return null;
                }

                // Prefixes "AUTO " and caps the result at 80 characters. For example, "WIDGET" (6)
                // becomes "AUTO WIDGET" (Min(11, 80) = 11, so nothing is cut), while a
                // 78-character description gives 83 characters, cut to 80, which drops its last
                // three.
                product.ProductDescription = ("AUTO " + product.ProductDescription).Substring(0, Math.Min(product.ProductDescription.Length + 5, 80));
                product.UpdateCommonFields();
                context.SaveChanges();
                return product;
            }
        }

        private static Product GetProductByUpc(TALLARIOEntities context, string upc)
        {
            return context.Products.FirstOrDefault(p => p.ProductUPC == upc);
        }

        /// <summary>
        /// Throws DataServiceException when no vendor has this id, so callers never get a null
        /// vendor.
        /// </summary>
        private Vendor GetVendor(TALLARIOEntities context, int vendorId)
        {
            Vendor vendor =  context.Vendors.FirstOrDefault(v => v.VendorID == vendorId);
            if (vendor == null)
            {
                throw new DataServiceException("vendor is not available");
            }
           
            return vendor;
        }

        private List<VendorCatalogDetail> GetActiveVendorCatalogDetails(TALLARIOEntities context,int vendorID, IEnumerable<int> vendorCatalogDetailIds)
        {
            var vendor = GetVendor(context, vendorID);
            // Only the vendor's first catalog is used. Details must be active, have a non-empty
            // UPC and be among the requested ids; ids that match nothing are simply ignored.
            if (vendor.VendorCatalogs != null && vendor.VendorCatalogs.Any())
            {
                var vendorCatalog = vendor.VendorCatalogs.FirstOrDefault();
                return context.VendorCatalogDetails.Where(
                    d =>
                    d.Active && d.UPC != null && d.UPC != string.Empty &&
                    d.VendorCatalogID == vendorCatalog.VendorCatalogID && vendorCatalogDetailIds.Contains(d.VendorCatalogDetailID))
                    .ToList();
            }
            return new List<VendorCatalogDetail>();
        }

        /// <summary>
        /// Edits the detail objects in place, cutting names to 50 characters; a 60-character name
        /// keeps its first 50. This runs before the manufacturer and item steps, so the names sent
        /// for creation and the keys later used to look them up are the same.
        /// </summary>
        private void TruncateSystemAttributes(IEnumerable<VendorCatalogDetail> vendorCatalogDetails)
        {
            vendorCatalogDetails
                .Where(detail => detail.ManufacturerName != null && detail.ManufacturerName.Length > 50)
                .Foreach(detail => detail.ManufacturerName = detail.ManufacturerName.Substring(0, 50));

            vendorCatalogDetails
                .Where(detail => detail.Class != null && detail.Class.Length > 50)
                .Foreach(detail => detail.Class = detail.Class.Substring(0, 50));
        }

        private Dictionary<string, Manufacturer> CreateDistinctManufacturers(TALLARIOEntities context, ISystemAttributeBusinessService systemAttributeBusinessService, IEnumerable<VendorCatalogDetail> vendorCatalogDetails)
        {
            // A detail with no maker name is filed under the empty name, as the catalog import
            // stores a missing one.
            var manufacturerNames = vendorCatalogDetails.Select(x => x.ManufacturerName ?? string.Empty).Distinct();
            // The SaveChanges call that follows also saves any other pending changes on the shared
            // context.
            var manufacturers = systemAttributeBusinessService.BulkGetOrCreateManufacturers(context, manufacturerNames);
            context.SaveChanges();

            // HashSet.Add returns false for a name already seen, so only the first record of each
            // name is kept and ToDictionary cannot throw on a duplicate key.
            var manufacturerNameHashSet = new HashSet<string>();
            return manufacturers
                .Where(manufacturer => manufacturerNameHashSet.Add(manufacturer.Name))
                .ToDictionary(manufacturer => manufacturer.Name, manufacturer => manufacturer);
        }

        /// <summary>
        /// The same pattern as for manufacturers, keyed by the detail's Class with null mapped to
        /// the empty name, producing Item records.
        /// </summary>
        private Dictionary<string, Item> CreateDistinctItems(TALLARIOEntities context, ISystemAttributeBusinessService systemAttributeBusinessService, IEnumerable<VendorCatalogDetail> vendorCatalogDetails)
        {
            var itemNames = vendorCatalogDetails.Select(x => x.Class ?? string.Empty).Distinct();
            var items = systemAttributeBusinessService.BulkGetOrCreateItems(context, itemNames);
            context.SaveChanges();

            var itemNameHashSet = new HashSet<string>();
            return items
                .Where(item => itemNameHashSet.Add(item.Name))
                .ToDictionary(item => item.Name, item => item);
        }

        private void AddProducts(TALLARIOEntities context, IEnumerable<VendorCatalogDetail> vendorCatalogDetails)
        {
            // Callers must pass the context whose handle they hold, because the attribute steps
            // and SaveChanges all run on it.
            var systemAttributeBusinessService = this.ServiceLocator.GetInstance<ISystemAttributeBusinessService>();

            TruncateSystemAttributes(vendorCatalogDetails);
            var manufacturerIDs = CreateDistinctManufacturers(context, systemAttributeBusinessService, vendorCatalogDetails);
            var itemIDs = CreateDistinctItems(context, systemAttributeBusinessService, vendorCatalogDetails);
            // Every product built here gets the "UNDEFINED" department.
            var defaultDepartment = systemAttributeBusinessService.GetOrCreateDepartment(context, "UNDEFINED");

            // Only active, non-system tax types of the current company and store are used.
            // GetProductTaxes is called once per product, so each product gets its own new
            // ProductTax objects, one per tax type.
            var taxTypes = DataServiceUnitOfWork.DataAccessService.All<TaxType>().Where(t => t.Active && t.CompanyID == _companyStoreSettings.CompanyId && t.StoreID == _companyStoreSettings.StoreId && !t.IsSystem).ToList();
            // A missing suggested retail price or cost becomes 0. The attribute lookups use the
            // same null-to-empty key that was used when the records were created.
            List<Product> products = vendorCatalogDetails.Select(detail =>
                new Product
                {
                    CompanyID = _companyStoreSettings.CompanyId,
                    StoreID = _companyStoreSettings.StoreId,
                    ProductUPC = detail.UPC,
                    ManufacturerReference = detail.ManufacturerPartNumber,
                    ProductDescription = detail.LongDescription,
                    ShortDescription = detail.ShortDescription,
                    Price = detail.SuggestedRetailPrice.GetValueOrDefault(),
                    AutoOrder = "N",
                    ProductImageId = null,
                    AccountingCategoryID = null,
                    UpdateUserID = _employeeSettings.EmployeeId,
                    UpdateDateTime = DateTime.Now,
                    UpdateMachineName = Environment.MachineName,
                    Active = true,
                    ExtendedDescription = string.Empty,
                    IsStockItem = true,
                    LastCost = detail.Cost.GetValueOrDefault(),
                    ItemNmbr = string.Empty,
                    ItemID = itemIDs[detail.Class ?? string.Empty].ItemID,
                    ManufacturerID = manufacturerIDs[detail.ManufacturerName ?? string.Empty].ManufacturerID,
                    ProductTaxes = GetProductTaxes(taxTypes).ToObservableCollection(),
                    DepartmentID = defaultDepartment.DepartmentID,
                    DepartmentAttribute = defaultDepartment,
                    ItemAttribute = itemIDs[detail.Class ?? string.Empty],
                    ManufacturerAttribute = manufacturerIDs[detail.ManufacturerName ?? string.Empty],
                    OriginatingStoreId = _companyStoreSettings.StoreId
                }).ToList();
            DataServiceUnitOfWork.DataAccessService.BulkInsert(products);

            IProductDataSyncRequestProcessor productDataSyncRequestProcessor = this.ServiceLocator.GetInstance<IProductDataSyncRequestProcessor>();

            // The cast to decimal keeps the fraction, so Ceiling rounds up. For example, 12
            // products give Ceiling(2.4) = 3 batches of 5, 5 and 2, while zero products give no
            // batches and no message.
            int numberofBatches = (int)Math.Ceiling((decimal)products.Count / 5m);
            for (int i = 1; i <= numberofBatches; i++)
            {
                // i starts at 1, so batch i skips 5*(i-1) products; batch 3 skips 10 and takes the
                // remaining 2.
                productDataSyncRequestProcessor.SendProductsMessage(
                    products.Skip(5 * (i - 1))
                    .Take(5)
                    .Select(x => ProductMessageRequestTranslator.ToRequestModel(x))
                    .ToList());
            }
        }

        /// <summary>
        /// The Select is deferred, so DateTime.Now is read when the caller materializes the
        /// sequence.
        /// </summary>
        private IEnumerable<ProductTax> GetProductTaxes(IEnumerable<TaxType> taxTypes)
        {
            return taxTypes.Select(taxType => new ProductTax
            {
                CompanyID = _companyStoreSettings.CompanyId,
                StoreID = _companyStoreSettings.StoreId,
                TaxTypeID = taxType.TaxTypeID,
                UpdateUserID = _employeeSettings.EmployeeId,
                UpdateDateTime = DateTime.Now,
                UpdateMachineName = Environment.MachineName,
                Active = true
            });
        }

        /// <summary>
        /// Resolves the data service under a fresh data access handle, which is disposed once the
        /// call returns.
        /// </summary>
        public List<long> GetProductIdsByVendor(int vendorId)
        {
            using (this.ServiceDataAccessHandle)
            {
                var productVendorDataService = this.ResolveDataService<IProductVendorDataService>();
                return productVendorDataService.GetProductIdsByVendor(vendorId);
            }
        }

        /// <summary>
        /// Returns whatever the data service gives, so null when it has no date.
        /// </summary>
        public DateTime? GetProductLastReceivedDate(long productId, int vendorId)
        {
            using (this.ServiceDataAccessHandle)
            {
                var productVendorDataService = this.ResolveDataService<IProductVendorDataService>();
                return productVendorDataService.GetProductLastReceivedDate(productId, vendorId);
            }
        }

        public DateTime? GetProductLastOrderedDate(long productId, int vendorId)
        {
            using (this.ServiceDataAccessHandle)
            {
                var productVendorDataService = this.ResolveDataService<IProductVendorDataService>();
                return productVendorDataService.GetProductLastOrderedDate(productId, vendorId);
            }
        }
    }
}
